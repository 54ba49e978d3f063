/*
 * Handles the on-screen letter keys: sendWord passes the letter to GeneratorAnswer.checking, then
 * greys out and disables that key, and resetBoard restores every key under the KeyBoard object.
 */
using UnityEngine.UI;
using UnityEngine;

public class KeyBoard : MonoBehaviour
{
    GameObject button;
    GameObject keyBoard;
    GeneratorAnswer checker;

    // Start is called before the first frame update
    void Start()
    {
        checker = FindObjectOfType<GeneratorAnswer>();
        keyBoard = GameObject.Find("KeyBoard");

    }

    public void sendWord(string huruf)
    {
        // Keys are found by using the uppercased letter as their GameObject name.
        button = GameObject.Find(huruf.ToUpper());

        // huruf is passed unchanged, so buttons must send lower-case letters to match the
        // lowercased answer.
        checker.checking(huruf);

        button.GetComponent<Image>().sprite = GetSpriteByName(huruf.ToUpper()+"_dis");

        button.GetComponent<Button>().interactable = false;



    }

    public void resetBoard() 
    {
        foreach (Transform child in keyBoard.transform)
        {
            // Each key's normal sprite has the key's uppercased name; the disabled sprite adds
            // _dis.
            child.GetComponent<Image>().sprite = GetSpriteByName(child.name.ToUpper());
            child.GetComponent<Button>().interactable = true;
        }
    
    
    
    }

    public Sprite GetSpriteByName(string name)
    {
        var sprites = Resources.LoadAll<Sprite>("UI/JodohKata/KEYPAD");

        for (var i = 0; i < sprites.Length; i++)
        {
            if (sprites[i].name == name)
                return sprites[i];
        }

        return null;
    }

   
}
