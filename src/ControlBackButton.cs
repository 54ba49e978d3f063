using UnityEngine;
using UnityEngine.UI;

public class ControlBackButton : MonoBehaviour
{
    public GameObject backButton;
    // Start is called before the first frame update
    void Start()
    {
        CheckParameter();
    }
    /// <summary>
    /// Needs an AksiTombol on this object; only code 0 shows the back button.
    /// </summary>
    public void CheckParameter()
    {
        int code = GetComponent<AksiTombol>().code;
        if (code == 0) //Awal
        {
            backButton.SetActive(true);
        }
        else
        {
            backButton.SetActive(false);
        }
    }
}
