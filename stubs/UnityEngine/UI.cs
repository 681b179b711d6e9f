// Stand-in for the Unity engine's UI (UnityEngine.UI): Image and Text, drawing nothing.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1f, 1f, 1f, 1f);
	}

	public class Text : Behaviour
	{
		public string text = "";
	}
}
