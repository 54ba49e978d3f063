/*
 * Writes this button's letter into the board cell at a static cursor shared by all letter buttons,
 * then advances that cursor.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextToAdd : MonoBehaviour
{
    public static int x_awal, y_awal, x_akhir, y_akhir;
    public static bool horizontal;
    public string huruf="A";
    public void TambahkanTextKePapan()
    {
        //Tambahkan text ke papan
        if (x_awal <= x_akhir && y_awal <= y_akhir)
        {
            GameObject cari = GameObject.Find(x_awal + "." + y_awal);
            Text papan = cari.GetComponentInChildren<Text>();
            papan.text = huruf;
            // When horizontal is set the cursor moves along y, otherwise along x; once it passes
            // the end coordinates, clicks do nothing.
            if (horizontal)
                y_awal++;
            else
                x_awal++;
        }
    }
}
