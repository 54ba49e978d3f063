using UnityEngine;
using UnityEngine.UI;

public class TimerScramble : MonoBehaviour
{
    public float max_time = 60f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Counts down until just below zero, then stops; the label rounds to whole seconds.
        if (max_time >= 0)
        {
            max_time -= 1f * Time.deltaTime;
            GetComponent<Text>().text = max_time.ToString("0");
        }
    }
}
