using UnityEngine;
using UnityEngine.UI;

public class FadeObject : MonoBehaviour
{

    public bool isOnce;
    public Animator anim;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        isOnce = true;
    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// On the first enable this runs before Start, so anim must already be assigned then.
    /// </summary>
    void OnEnable()
    {
        anim.SetBool("isFading", true);
    }
    private void OnDisable()
    {
        // Resets to opaque white so a half-faded image does not reappear transparent.
        GetComponent<Image>().color = new Color32(255, 255, 255, 255);
    }
}
