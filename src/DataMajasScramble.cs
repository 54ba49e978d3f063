/*
 * At start, reads the Majas entries of type tipe from majas.sqlite through DataService, keeps only
 * those whose kata_kunci has no space, and closes the service.
 */
using System.Collections.Generic;
using UnityEngine;

public class DataMajasScramble : MonoBehaviour
{
    public string tipe = "Jenis";
    public List<Majas> list_majas = new List<Majas>();
    // Start is called before the first frame update
    void Start()
    {
        DataService ds = new DataService("majas.sqlite");
        var data_majas = ds.GetMajasByType(tipe);
        foreach(var hsl in data_majas)
        {
            // Multi-word keywords are skipped because WordScramble's letter map returns null for
            // answers that contain a space.
            if(!hsl.kata_kunci.Contains(" "))
                list_majas.Add(hsl);
        }
        ds.Close();
    }
}
