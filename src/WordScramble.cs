/*
 * Runs a word-scramble round. Questions are drawn from DataMajasScramble in random order without
 * repeats until all have been used; random_order holds the unused indices and is refilled with a
 * fresh permutation when empty. Each question shows the definition and the answer length, while 16
 * letter keys show the answer's distinct letters padded with random ones. The keys are reshuffled
 * every change_time seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class WordScramble : MonoBehaviour
{
    /// <summary>
    /// The number of seconds between reshuffles of the letter keys, during which the question stays
    /// the same.
    /// </summary>
    public float change_time = 5f;
    private float current_time;
    public Text questtext;
    public string jawaban;
    public DataMajasScramble soal;
    
    string huruf = "abcdefghijklmnopqrstuvwxyz";
    
    /// <summary>
    /// Holds the unused question indices, so popping yields each index once per permutation.
    /// </summary>
    Stack<int> random_order = new Stack<int>();
    // Start is called before the first frame update
    void Start()
    {
        // soal.list_majas must already be filled, because its count sizes the permutation, and an
        // empty stack makes Pop throw.
        GenerateNewStack();
        GenerateSoal();
    }

    // Update is called once per frame
    void Update()
    {
        // Time accumulates through deltaTime, so with change_time 5 at 60 fps about 300 frames
        // pass between reshuffles.
        if (current_time >= change_time)
        {
            GenerateButton();
            current_time = 0;
        }
        else
            current_time += 1f * Time.deltaTime;
    }

    public void GenerateSoal()
    {
        int order;
        // Once every index has been used, the stack is refilled before popping.
        if (random_order.Count >= 1)
        {
            order = random_order.Pop();
        }
        else
        {
            GenerateNewStack();
            order = random_order.Pop();
        }
        jawaban = soal.list_majas[order].kata_kunci;
        GenerateButton();
          
        // The bracket shows the answer length; for example, a seven-letter keyword appends [7].
        questtext.text = soal.list_majas[order].pengertian + "[" + jawaban.Length + "]";
    }
    private void GenerateNewStack()
    {
        int[] order = GenerateRandomOrder(soal.list_majas.Count);
        foreach (var item in order)
        {
            random_order.Push(item);
        }
    }
    
    private void GenerateButton()
    {
        string word = GenerateRandomMap();
        Button[] all_btn = GetComponentsInChildren<Button>();
        
        int current_map = 0;
        foreach (Button item in all_btn)
        {
            // Each key gets the same upper-case letter as its label, and there must be no more
            // child buttons than the 16 map letters.
            item.GetComponent<TypeWord>().val = word[current_map].ToString().ToUpper();
            Text btntext = item.gameObject.GetComponentInChildren<Text>();
         
            btntext.text = (word[current_map++]).ToString().ToUpper();
        }
        
    }
    public string GenerateRandomMap()
    {
        string filler = RemoveDuplicates(jawaban);
        
        // A keyword with 5 distinct letters gets 11 random letters, making 16 keys; a keyword with
        // a space or 16 or more distinct letters returns null.
        if (!jawaban.Contains(" ") && filler.Length < 16)
        {
            int kurang = 16 - filler.Length;
            for (int i = 0; i < kurang; i++)
            {
                int random = Random.Range(0, 26);
                filler += huruf[random];
            }
            return Shuffle(filler);
        }
        return null;

    }

    public string RemoveDuplicates(string text)
    {
        return new string(text.ToCharArray().Distinct().ToArray());
    }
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
    /// <summary>
    /// Shuffles the array in place with Fisher–Yates and returns that same array.
    /// </summary>
    public int[] Shuffle(int[] num)
    {
        System.Random random = new System.Random();

        int n = num.Length;
        while (n > 1)
        {
            n--;
            int k = random.Next(n + 1);
            int value = num[k];
            num[k] = num[n];
            num[n] = value;
        }
        return num;
    }

    public int[] GenerateRandomOrder(int max_soal)
    {
        // Builds the indices 0 to max_soal-1 before shuffling; for example, 3 gives 0, 1, 2.
        int[] random_order = new int[max_soal];
        for(int i = 0; i < max_soal; i++)
        {
            random_order[i] = i;
        }
        return Shuffle(random_order);
    }


}
