/*
 * Runs a 120-second round clock that slides timeBar and raises OptionControl.isLose once when the
 * time runs out.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;



public class Timer : MonoBehaviour
{

    private float newCount;
    public Image timeBar;
    private float counter = 120.0f;
    private bool isOnce ;
    private float startX;
   
    // Start is called before the first frame update
    void Start()
    {
        startX = timeBar.transform.position.x;
    }


    // Update is called once per frame
    void Update()
    {

        if (newCount >= counter&& !isOnce)
        {

            OptionControl.isLose = true;
            isOnce = true;
           

        }
        else 
        {

            // The clock stops as soon as either a loss or a win has been flagged.
            if (!OptionControl.isLose && !OptionControl.isWin)
            {
                updateTimer();
            }
            

        }
    }

   
    private void updateTimer()
    {
        newCount += Time.deltaTime;
        // x is startX scaled by the elapsed fraction, so at 60 seconds the bar sits at half of
        // startX.
        timeBar.transform.position = new Vector2 (startX * (newCount / counter), timeBar.transform.position.y);

    }

    


}
