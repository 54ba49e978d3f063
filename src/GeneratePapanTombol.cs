/*
 * Fills the child buttons with letters whenever the static answer jawaban changes. Each frame it
 * compares jawaban with current_jawaban, the answer last laid out, so the buttons are rebuilt once
 * per change. A rebuild takes the answer's distinct letters, pads them with random letters,
 * shuffles them, and writes each letter to both the button label and its TextToAdd component.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class GeneratePapanTombol : MonoBehaviour
{
    public static string jawaban = "abcdef";
    public string current_jawaban;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Any change to the static jawaban made elsewhere triggers exactly one rebuild, after
        // which current_jawaban matches it again.
        if (jawaban != current_jawaban)
        {
            GenerateButton();            
        }
    }
    public void GenerateButton()
    {
        string word = GenerateRandomMap();
        
        // Letters are assigned in child order, so there must be no more child buttons than the 12
        // map letters, or indexing word fails.
        Button[] all_btn = GetComponentsInChildren<Button>();
        int current_map = 0;
        foreach (Button item in all_btn)
        {
            item.GetComponent<TextToAdd>().huruf = word[current_map].ToString().ToUpper();
            Text btntext = item.gameObject.GetComponentInChildren<Text>();
            btntext.text = (word[current_map++]).ToString().ToUpper();
        }
        current_jawaban = jawaban;
    }
    public string RemoveDuplicates(string text)
    {
        return new string(text.ToCharArray().Distinct().ToArray());
    }
    public string GenerateRandomMap()
    {
        string characters = "abcdefghijklmnopqrstuvwxyz";
        string filler = RemoveDuplicates(jawaban);

        // Padding goes up to 12 letters: the answer abcdef has 6 distinct letters, so 6 random
        // letters are appended before shuffling, and these may repeat existing ones. An answer
        // with a space or more than 12 distinct letters yields null.
        if (!jawaban.Contains(" ") && filler.Length < 13)
        {
            int kurang = 12 - filler.Length;
            for (int i = 0; i < kurang; i++)
            {
                int random = Random.Range(0, 26);
                filler += characters[random];
            }
            return Shuffle(filler);
        }
        return null;

    }
    /// <summary>
    /// Fisher–Yates shuffle: working from the end, each position swaps with a random index at or
    /// below it.
    /// </summary>
    public string Shuffle(string text)
    {
        char[] chars = text.ToCharArray();
        System.Random random = new System.Random();

        int n = chars.Length;
        while (n > 1)
        {
            n--;
            int k = random.Next(n + 1);
            char value = chars[k];
            chars[k] = chars[n];
            chars[n] = value;
        }
        return new string(chars);
    }
}
