using UnityEngine;

/// <summary>
/// Scores kept in PlayerPrefs; 0 where nothing is saved.
/// </summary>
public static class SaveLoadManager
{
    public static int loadScore(string key)
    {
        return PlayerPrefs.GetInt(key, 0);
    }

    public static void saveScore(string key, int score)
    {
        PlayerPrefs.SetInt(key, score);
    }
}
