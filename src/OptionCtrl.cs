using UnityEngine;
using UnityEngine.UI;

public class OptionCtrl : MonoBehaviour
{
    // Start is called before the first frame update
    public Canvas helpUI;    
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Toggles only the Canvas component; its objects stay active while hidden.
    /// </summary>
    public void help()
    {
        if (helpUI.enabled)
        {
            helpUI.enabled = false;
        }
        else
        {
            helpUI.enabled = true;

        }
    }

   
}
