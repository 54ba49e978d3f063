using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A list of ints kept in PlayerPrefs as one comma-separated string.
/// </summary>
public static class PlayerPerfsv2
{
    public static int[] GetIntsArr(string key)
    {
        string simpan = PlayerPrefs.GetString(key, "");
        if (simpan == "")
            return new int[0];
        return simpan.Split(',').Select(int.Parse).ToArray();
    }

    public static void SetInts(string key, List<int> nilai)
    {
        PlayerPrefs.SetString(key, string.Join(",", nilai));
    }
}
