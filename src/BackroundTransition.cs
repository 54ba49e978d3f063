using UnityEngine;
using UnityEngine.UI;


public class BackroundTransition : MonoBehaviour
{
    private float current_time;
    public Sprite[] bg;
    public float time_limit=6;
    private int i;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Shows the next bg sprite every time_limit seconds and wraps to the first after the last.
        // bg must not be empty.
        if (current_time >= time_limit)
        {

            Image image = GetComponent<Image>();
            image.sprite = bg[i++];
            if (i >= bg.Length)
            {
                i = 0;
            }
            current_time = 0;
        }
        else
        {
            current_time += 1 * Time.deltaTime;
        }
    }
}
