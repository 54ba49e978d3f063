using System.Collections.Generic;
using UnityEngine;

public class MajasDatabase : MonoBehaviour
{
    /// <summary>
    /// Every row of majas.sqlite, read in Awake so it is ready before any Start.
    /// </summary>
    public static List<Majas> list_question = new List<Majas>();

    void Awake()
    {
        DataService ds = new DataService("majas.sqlite");
        list_question = new List<Majas>(ds.GetMajas());
        ds.Close();
    }
}
