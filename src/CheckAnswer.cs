/*
 * Compares the text of the InputField on this object with the WordScramble answer in upper case,
 * then logs Benar on a match and Salah otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckAnswer : MonoBehaviour
{
    public WordScramble wd;
    InputField input;
    // Start is called before the first frame update
    void Start()
    {
        input = GetComponent<InputField>();
    }

    public void CheckJawaban()
    {
        // The comparison is case-sensitive, so only upper-case input can match, and input is only
        // set once Start has run.
        if(input.text == wd.jawaban.ToUpper())
        {
            Debug.Log("Benar");
        }
        else
        {
            Debug.Log("Salah");
        }
    }
}
