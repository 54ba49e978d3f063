using UnityEngine;

/// <summary>
/// On the "BGM Music" object: holds the tracks PlayBGM picks from, and keeps one copy of the object
/// alive across scene loads.
/// </summary>
public class MusicControl : MonoBehaviour
{
    public AudioClip[] db_audio;
    static MusicControl instance;

    void Awake()
    {
        // A scene loaded again brings its own copy; the one already playing stays.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
    }
}
