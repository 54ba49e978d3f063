/*
 * Sets up a crossword board at start and checks it on demand. For each clue in DataTTS, it walks
 * from the start cell to the end cell, finding each cell by a name of the form x.y, enabling its
 * button and filling its TTSButton with the answer letter, range and clue. CekJawaban then
 * compares every child cell's text with its stored letter, marks mismatches red and, when there
 * are none, raises the released level and shows the end panel. Tile is a grid coordinate compared
 * by value.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Tile
{
    private int _x;
    private int _y;
    public Tile(int x, int y)
    {
        X = x;
        Y = y;
    }
    public int X { get { return _x; } set { _x = value; } }
    public int Y { get { return _y; } set { _y = value; } }
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }
        Tile p = obj as Tile;
        if (p == null)
        {
            return false;
        }
        return (X == p.X) && (Y == p.Y);
    }
    /// <summary>
    /// Equal tiles share X and Y, so they produce equal hashes; swapped pairs such as (1,2) and
    /// (2,1) also share a hash.
    /// </summary>
    public override int GetHashCode()
    {
        return X ^ Y;
    }
    public bool Equals(Tile t)
    {
        if (t == null)
        {
            return false;
        }
        return (X == t.X) && (Y == t.Y);
    }
}

public class PrepareBoard : MonoBehaviour
{
    public DataTTS data_to;
    // Start is called before the first frame update

    public static Transform bt_list;
    /// <summary>
    /// This is found by the name UIEnd and then hidden in Start; GameObject.Find only returns
    /// active objects, so UIEnd must be active when the scene starts.
    /// </summary>
    private GameObject ui_end;
    void Start()
    {
        ui_end = GameObject.Find("UIEnd");
        ui_end.SetActive(false);
        // Stored statically so that ResetBoardColor can reach the cells without an instance.
        bt_list = this.transform;
        
        foreach (var item in data_to.data_tts)//new data
        {
            // xbaru and ybaru walk the cells of the current clue, while jwb indexes the answer
            // letter for that cell.
            int xbaru = item.x_awal, ybaru = item.y_awal, jwb = 0;
            // A mendatar clue from 2.1 to 2.4 visits 2.1, 2.2, 2.3 and 2.4 as y grows, stopping
            // once either coordinate passes its end.
            while(xbaru <= item.x_akhir && ybaru <= item.y_akhir)
            {
                GameObject cell = GameObject.Find(xbaru + "." + ybaru);
                Button btn = cell.GetComponent<Button>();
                TTSButton forTTS = cell.GetComponent<TTSButton>();
                btn.interactable = true;

                // A listener is added for each clue that crosses a cell, so a shared cell gets one
                // listener per clue passing through it.
                btn.onClick.AddListener(() => {
                    forTTS.ClickAction();
                });
                

                // Only the first clue to reach a cell sets its letter, range and clue text; a
                // crossing clue leaves those alone and only adds its word to mendatar or menurun.
                if (forTTS.answer_char == String.Empty)
                {
                    forTTS.answer_char = item.jawaban[jwb].ToString();
                    forTTS.x_awal = xbaru;
                    forTTS.y_awal = ybaru;
                    forTTS.x_color = item.x_awal;
                    forTTS.y_color = item.y_awal;
                    forTTS.x_akhir = item.x_akhir;
                    forTTS.y_akhir = item.y_akhir;
                    forTTS.text_keterangan = item.klue;
                }
                    
                //deduction next position
                if (item.mendatar)
                {
                    // Mendatar clues advance along y; all other clues advance along x.
                    ybaru++;
                    forTTS.mendatar = item.jawaban;
                }
                else
                {
                    xbaru++;
                    forTTS.menurun = item.jawaban;
                }
                jwb++;
            }
            
            
        }

    }

    /// <summary>
    /// Every child of this transform must have a Button, a TTSButton and a Text, since each is read
    /// without a check.
    /// </summary>
    public void CekJawaban()
    {
        int kurang = 0;
       foreach (Transform child in transform)
        {
            Button button = child.gameObject.GetComponent<Button>();
            string jawaban = button.GetComponent<TTSButton>().answer_char;

            Text c = child.gameObject.GetComponentInChildren<Text>();
            if(c.text != jawaban)
            {
                button.image.color = Color.red;
                kurang++;
            }
        }
        
        // With no mismatches, unlocks the level named by unlocked_level in the current entry,
        // using minus one because ChoosenLevel starts at 1, and shows the end panel.
        if(kurang <= 0)
        {
            Level.NextLevel(data_to.my_db.data_level[Level.ChoosenLevel-1].unlocked_level);
            ui_end.SetActive(true);
        }
    }
    /// <summary>
    /// Clears red marks by setting every cell back to white, and needs PrepareBoard's Start to have
    /// run so that bt_list is set.
    /// </summary>
    public static void ResetBoardColor()
    {
        foreach(Transform child in bt_list)
        {
           
            Button button = child.gameObject.GetComponent<Button>();
            button.image.color = Color.white;
        }
    }

   
}
