/*
 * Drives one comic button: AksiTombol opens the viewer with the image Komik/ plus nomor_komik and
 * records that number in the KomikHistory list saved through PlayerPerfsv2, and CloseKomik hides
 * the viewer. Update reads that history every frame and tints the button grey once its comic has
 * been read.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class KomikScript : MonoBehaviour
{
    public GameObject Komik;
    public GameObject KomikImage;
    public GameObject BackButton;
    public GameObject BackToMenu;
    public int nomor_komik;
    void Update()
    {

        List<int> list_sudah_dibaca = new List<int>(PlayerPerfsv2.GetIntsArr("KomikHistory"));

        if (list_sudah_dibaca.Contains(nomor_komik))
        {
            GetComponent<Image>().color = new Color32(200, 200, 200, 255);
        }
    }
    public void AksiTombol()
    {
        List<int> list_sudah_dibaca = new List<int>(PlayerPerfsv2.GetIntsArr("KomikHistory"));
        KomikImage.GetComponent<Image>().sprite = Resources.Load<Sprite>("Komik/"+nomor_komik);
        Komik.SetActive(true);
        // A vertical scrollbar value of 1 puts the view at the top of the comic.
        Komik.GetComponentInChildren<Scrollbar>().value = 1;
        BackButton.GetComponent<Button>().interactable = true;
        if (list_sudah_dibaca == null)
        {
            list_sudah_dibaca.Add(nomor_komik);
            PlayerPerfsv2.SetInts("KomikHistory", list_sudah_dibaca);
        }
        else if (!list_sudah_dibaca.Contains(nomor_komik))
        {
            list_sudah_dibaca.Add(nomor_komik);
            PlayerPerfsv2.SetInts("KomikHistory", list_sudah_dibaca);

        }
        BackToMenu.SetActive(false);

    }
    public void CloseKomik()
    {
        Komik.SetActive(false);
        BackButton.GetComponent<Button>().interactable = false;
        BackToMenu.SetActive(true);
    }
}
