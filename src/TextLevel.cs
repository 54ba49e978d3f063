using UnityEngine;
using UnityEngine.UI;

public class TextLevel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Replaces "(level)" with the chosen number, so "Level (level)" becomes "Level 3".
        Text level = GetComponent<Text>();
        level.text = level.text.Replace("(level)", Level.ChoosenLevel.ToString());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
