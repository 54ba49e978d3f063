using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// On the object tagged TempatMateri: shows one majas and the names of the rows under it.
/// </summary>
public class Materi : MonoBehaviour
{
    public Text judul;
    public Text isi;

    public void Tampilkan(int code)
    {
        DataService ds = new DataService("majas.sqlite");
        // Code 0 (Awal) has no row of its own and shows only the top-level list.
        Majas majas = ds.GetMajasById(code);
        string teks = "";
        if (majas != null)
        {
            judul.text = majas.kata_kunci;
            teks = majas.pengertian + "\n";
        }
        foreach (Majas anak in ds.GetMajasByParent(code))
        {
            teks += "\n- " + anak.kata_kunci;
        }
        ds.Close();
        isi.text = teks;
    }
}
