using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the score saved under the "high" key when the menu starts.
/// </summary>
public class Load_ScoreatMenu : MonoBehaviour
{
    

    // Use this for initialization
    void Start()
    {
        //Load score to UI text
        score.text = SaveLoadManager.loadScore("high").ToString();
    }
    
    public Text score;
}
