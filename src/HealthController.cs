/*
 * Tracks five lives and greys out one life icon on each call to redcHealth, from healthPict1 for
 * the first loss to healthPict5 for the last.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthController : MonoBehaviour
{
    public Image healthPict1;
    public Image healthPict2;
    public Image healthPict3;
    public Image healthPict4;
    public Image healthPict5;

    public GameObject timer;

    

    public int health = 5;

    public void redcHealth()
    {
     
        if (health == 5)
        {
            
            health--;
           
            healthPict1.sprite = Resources.Load<Sprite>("UI/JodohKata/life-pasive");
           

        }
        else if (health == 4)
        {
            health--;
            healthPict2.sprite = Resources.Load<Sprite>("UI/JodohKata/life-pasive");

        }
        else if (health == 3)
        {
            health--;
            healthPict3.sprite = Resources.Load<Sprite>("UI/JodohKata/life-pasive");

        }
        else if (health == 2)
        {
            health--;
            healthPict4.sprite = Resources.Load<Sprite>("UI/JodohKata/life-pasive");

        }
        else if (health == 1)
        {
            // Losing the last life hides the timer and sets OptionControl.isLose1, which starts
            // the answer reveal; once health is 0, further calls change nothing.
            health--;
            healthPict5.sprite = Resources.Load<Sprite>("UI/JodohKata/life-pasive");
            timer.SetActive(false);
            OptionControl.isLose1 = true;

        }
       
    }


}
