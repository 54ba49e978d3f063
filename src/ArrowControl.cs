/*
 * Each frame, shows or hides the up and down arrow images according to the linked scrollbar's
 * position, and hides both whenever the scrollbar is inactive.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArrowControl : MonoBehaviour
{
    public Image up_arrow;
    public Image down_arrow;

    public Scrollbar item;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float val = item.value;
        // A value of exactly 1 hides only the up arrow, a value between 0.01 and 1 shows both
        // arrows, and 0.01 or below hides the down arrow.
        if (val == 1)
        {
            up_arrow.gameObject.SetActive(false); 
        }
        else if (val > 0.01f)
        {
            up_arrow.gameObject.SetActive(true);
            down_arrow.gameObject.SetActive(true);
        }
        else
        {
            down_arrow.gameObject.SetActive(false);
        }
        
        // This check runs after the position check, so an inactive scrollbar overrides whatever
        // the position branch set.
        if (!(item.IsActive()))
        {
            down_arrow.gameObject.SetActive(false);
            up_arrow.gameObject.SetActive(false);
        }
    }
}
