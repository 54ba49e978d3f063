/*
 * Runs one guess-the-word round: it takes the lowercased answer from LoadQuestionandAnswer, builds
 * a hidden tile for each character and reveals tiles as KeyBoard forwards guessed letters to
 * checking. The static benar counts solved characters, spaces included. Once benar equals the
 * answer length, the game freezes and OptionControl.isWin is raised. Tiles are named ans_ plus
 * their character index, which is how updateAnswer and openAnswer find them again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GeneratorAnswer : MonoBehaviour
{
    LoadQuestionandAnswer loader;
    public GameObject content;
    public GameObject CharacterBox;
    public GameObject wordImage;
    string tulisan;
    List<int> temporari;
    /// <summary>
    /// Static so ScoreManger can read it when scoring; Start resets it because statics outlive a
    /// scene reload.
    /// </summary>
    public static int benar;
    private bool isOnce;
    



    // Start is called before the first frame update
    void Start()
    {
        loader =  FindObjectOfType<LoadQuestionandAnswer>();
        tulisan = loader.loadAnswer().ToLower();
        benar = 0;
        temporari = new List<int>();
        generateWord();
        isOnce = false;




    }

    // Update is called once per frame
    void Update()
    {
        if(benar == tulisan.Length & !isOnce)
        {
            Time.timeScale = 0;
            OptionControl.isWin = true;
            isOnce = true;

        }
        
    }
    void updateAnswer(string huruf)
    {
        // Every matching position gets the letter sprite and adds one to benar, so a letter that
        // appears twice adds two.
        foreach(int x in temporari)
        {
            GameObject copyimg = GameObject.Find("ans_" + x);
            copyimg.GetComponent<Image>().sprite = GetSpriteByName(huruf.ToUpper());
            benar++;
        }
        
    }

   

    public void openAnswer(int a)
    {
        // OptionControl calls this with a rising index after the last life is lost. Only tiles
        // still showing the Null sprite are filled, and an index past the end stops the sequence
        // and raises isLose.
        if (a < tulisan.Length) {
            GameObject copyimg = GameObject.Find("ans_" + a);
            if (copyimg.GetComponent<Image>().sprite == GetSpriteByName("Null"))
            {
                copyimg.GetComponent<Image>().sprite = GetSpriteByName(tulisan[a].ToString().ToUpper());
            }
        }
        else
        {
            OptionControl.isLose1 = false;
            OptionControl.isLose = true;
        }
       

    }

    

    public void checking(string huruf)
    {
        
        for (int i = 0; i < tulisan.Length; i++)
        {
            if (tulisan[i].ToString() == huruf)
            {
                temporari.Add(i);
            }

        }
        if (temporari.Count == 0)
        {
            // SendMessage reaches redcHealth on components of this same GameObject, such as
            // HealthController.
            this.SendMessage("redcHealth");
            GameObject.Find("SFXManager").GetComponent<SoundEffectPlayer>().playMusic(1);
            temporari.Clear();
        }
        else
        {
            GameObject.Find("SFXManager").GetComponent<SoundEffectPlayer>().playMusic(0);
            updateAnswer(huruf);
            temporari.Clear();
        }
        
    }

    public void generateWord()
    {
       

        int i = 0;
       
        int j = 0;
        GameObject charBox = null;
        GameObject wordIm = null;
        Transform target = null;

        foreach(char c in tulisan)
        {

            // Tiles are grouped eight to a CharacterBox row: i counts tiles in the current row and
            // returns to 0 after the eighth, so the next character opens a new row; a 10-character
            // answer gives rows of 8 and 2.
            if (i == 0)
            {
                charBox = Instantiate(CharacterBox);
                charBox.transform.SetParent(content.transform);
                target = charBox.transform;
                charBox.transform.localScale = new Vector3(1F, 1F, 1F);

            }
            if (i <=8)
            {
                wordIm = Instantiate(wordImage);
                wordIm.transform.SetParent(target);
                // Spaces keep their slot and index but are hidden and counted as already solved.
                if (c.ToString() ==" ")
                {
                    wordIm.name ="ans_"+j.ToString();
                    wordIm.GetComponent<Image>().enabled=false;
                    benar++;

                }
                else
                {
                    wordIm.name = "ans_" + j.ToString();
                    wordIm.GetComponent<Image>().sprite = GetSpriteByName("Null");
                    wordIm.transform.localScale = new Vector3(1F, 1F, 1F);
                }
                i++;
            }
            if (i == 8)
            {
                i = 0;
            }
            j++;
        }
    }

    public Sprite GetSpriteByName(string name)
    {
        // Loads every sprite in the folder on each call and returns the first whose name matches,
        // or null.
        var sprites = Resources.LoadAll<Sprite>("UI/JodohKata/KEYPAD");
       
        for (var i = 0; i < sprites.Length; i++)
        {
            if (sprites[i].name == name)
                return sprites[i];
        }

        return null;
    }

  

}
