/*
 * Escape closes the open comic window, or otherwise asks SceneManagers on this object to leave the
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class QuitKomik : MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // GameObject.Find returns only active objects, so a hidden viewer counts as closed.
            GameObject komik_window = GameObject.Find("Komik");
            if (komik_window != null)
            {
                komik_window.SetActive(false);
            }
            else
            {
                GetComponent<SceneManagers>().LoadTheScene();
            }
        }
    }

}
