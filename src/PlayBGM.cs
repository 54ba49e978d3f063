/*
 * Switches the persistent BGM Music object to this scene's track, db_audio[bgm_code], and turns
 * music and sound effects on or off together.
 */
using UnityEngine;

public class PlayBGM : MonoBehaviour
{
    public int bgm_code;
    GameObject music;
    // Start is called before the first frame update
    void Start()
    {
        music = GameObject.Find("BGM Music");
        // Comparing clip names leaves a track that is already playing running instead of
        // restarting it.
        if (music != null && music.GetComponent<AudioSource>().clip.name != music.GetComponent<MusicControl>().db_audio[bgm_code].name)
        {
            music.GetComponent<AudioSource>().clip = music.GetComponent<MusicControl>().db_audio[bgm_code];
            music.GetComponent<AudioSource>().Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void OnOffMusic()
    {
        // Any volume other than exactly 1 counts as off, so the toggle then sets both sources to
        // 1.
        if (music.GetComponent<AudioSource>().volume == 1)
        {
            music.GetComponent<AudioSource>().volume = 0;
            GameObject SFX = GameObject.Find("SFXManager");
            SFX.GetComponent<AudioSource>().volume = 0;
        }
        else
        {
            music.GetComponent<AudioSource>().volume = 1;
            GameObject SFX = GameObject.Find("SFXManager");
            SFX.GetComponent<AudioSource>().volume = 1;
        }

    }
}
