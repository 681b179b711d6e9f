/*
 * Keeps one DataManager alive across scene loads. Any later copy destroys its own GameObject in
 * Awake, so the first instance stays in place.
 */
using UnityEngine;

public class DataManager : MonoBehaviour {

    public static DataManager instance;

    public int soundPlayBool;

    private void Awake()
    {
        if (instance == null)
        {
            instance = this;
            soundPlayBool = 0;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
