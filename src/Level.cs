/*
 * Holds the released and chosen level numbers as statics shared across scenes. On Awake it loads
 * the released level from the PlayerPrefs key Level; it raises and saves that value when a higher
 * level is opened, and loads LevelTemplate for a target level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Level : MonoBehaviour
{
    public static int releasedLevelStatic = 1;
    public static int ChoosenLevel = 1;
    public string nextLevel;
    void Awake()
    {
        if (PlayerPrefs.HasKey("Level"))
        {
            releasedLevelStatic = PlayerPrefs.GetInt("Level", releasedLevelStatic);
        }
    }
    public static void NextLevel(int open_level)
    {
        // This only ever raises progress: opening a level below the released one leaves it
        // unchanged.
        if(releasedLevelStatic <= open_level)
        {
            releasedLevelStatic = open_level;
            PlayerPrefs.SetInt("Level", releasedLevelStatic);
        }
    }
    public static void LoadNextLevel(int target)
    {
        ChoosenLevel = target;
        SceneManager.LoadScene("LevelTemplate");
    }
}
