/*
 * Appends this key's letter val to the InputField papan, or removes its last character;
 * WordScramble sets val for each key.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TypeWord : MonoBehaviour
{

    public InputField papan;
    public string val = "A";
    
    
    
    public void KetikDiPapan()
    {
        papan.text += val;
    }
    public void BackspaceDiPapan()
    {
        if (papan.text.Length > 0)
            papan.text = papan.text.Remove(papan.text.Length - 1);
    }
}
