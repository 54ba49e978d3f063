/*
 * Moves the TimeBlocker bar across over wait_time seconds and takes one life through
 * HealthController each time it runs out.
 */
using UnityEngine;
using UnityEngine.UI;


public class ThinkTime : MonoBehaviour
{
    public float wait_time = 5;
    float current_time;
    public HealthController health;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
       
        if (current_time < wait_time+0.3f)
        {

            current_time += Time.deltaTime;
            float percent = current_time / wait_time;

            Image image = GameObject.Find("TimeBlocker").GetComponentInChildren<Image>();

            // x goes from 1905 at percent 0 down to 995 at percent 1; at 2.5 of 5 seconds it is
            // 1450, so the bar is placed at -1450.
            float x = (995+(1-percent) * 910);
           
            image.rectTransform.anchoredPosition= new Vector2( x *- 1f, -16.5498f );

        }
        else
        {
           
            health.redcHealth();
            current_time = 0;
           
        }



    }
}
