using UnityEngine;

public class DataTTS : MonoBehaviour
{
    public DatabaseLevel my_db;
    public TTS[] data_tts;
    void Awake()
    {
        // Level numbers start at 1 and data_level at 0.
        data_tts = my_db.data_level[Level.ChoosenLevel-1].data;
    }
    public void NextLevel()
    {
       // Entry ChoosenLevel is the following level, since indices run one lower; the last level has none.
       if (Level.ChoosenLevel < my_db.data_level.Length)
           Level.LoadNextLevel(my_db.data_level[Level.ChoosenLevel].level);
    }
    
}
