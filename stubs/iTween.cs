// Small working replacement of the iTween tween asset: Hash, ValueTo and MoveTo, as the scripts
// call them. Each tween is a component on its target that steps itself every frame, linearly, and
// removes itself when done.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	private Hashtable args;
	private bool move;
	private float elapsed;
	private Vector3 from;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>Sends each frame's value from "from" to "to" over "time" to the "onupdate" method.</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	/// <summary>Moves the target's position to "x", "y", "z" over "time" after "delay".</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.move = true;
	}

	private float Number(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	private void Update()
	{
		float delay = Number("delay", 0f);
		if (move && elapsed <= delay)
		{
			from = transform.position;
		}
		elapsed += Time.deltaTime;
		if (elapsed < delay)
		{
			return;
		}
		float t = Math.Min(1f, (elapsed - delay) / Number("time", 1f));
		if (move)
		{
			transform.position = new Vector3(
				from.x + (Number("x", from.x) - from.x) * t,
				from.y + (Number("y", from.y) - from.y) * t,
				from.z + (Number("z", from.z) - from.z) * t);
		}
		else
		{
			float start = Number("from", 0f);
			float value = t < 1f ? start + (Number("to", 0f) - start) * t : Number("to", 0f);
			gameObject.SendMessage((string)args["onupdate"], value);
		}
		if (t >= 1f)
		{
			Destroy(this);
		}
	}
}
