/*
 * Keeps the run score in the saved tmp slot so it carries across round reloads. A win adds five
 * points per solved character, and the high score is written when the run ends.
 */
using UnityEngine;
using UnityEngine.UI;


public class ScoreManger : MonoBehaviour
{
    public Text scoretext;
    public Text overscrtext;
    public Text hsc;
    public int score;


    // Start is called before the first frame update
    void Start()
    {
        score = SaveLoadManager.loadScore("tmp");

        scoretext.text= overscrtext.text=score.ToString();
    }


    public void updateScore()
    {
        // At a win benar equals the answer length, so an 11-character answer adds 55.
        score += GeneratorAnswer.benar * 5;
        scoretext.text = score.ToString();
        overscrtext.text = score.ToString();
        hsc.text = SaveLoadManager.loadScore("high").ToString();
        SaveLoadManager.saveScore("tmp", score);


    }

    public void saveHighScore()
    {

        if (score > SaveLoadManager.loadScore("high"))
        {
            SaveLoadManager.saveScore("high", score);
        }
        hsc.text =  "High Score : "+SaveLoadManager.loadScore("high").ToString();

    }
}
