/*
 * Sets isFadeIn on start, then hides the Image each frame once that flag reads false.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartFade : MonoBehaviour
{
    void Start()
    {
        GetComponent<Animator>().SetBool("isFadeIn", true);
    }

    void Update()
    {
        if (!GetComponent<Animator>().GetBool("isFadeIn"))
        {
            GetComponent<Image>().enabled = false;
        }
    }
}
