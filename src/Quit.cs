using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class Quit : MonoBehaviour
{
    public GameObject menu_keluar;
    public string targetScene;
    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame Escape goes down, so a held key acts once.
        if (Input.GetKeyDown(KeyCode.Escape) &&menu_keluar!=null)
        {
            menu_keluar.SetActive(true);
            menu_keluar.GetComponent<Canvas>().enabled = true;
            // Time is paused only while an object named WorldMap exists.
            if (GameObject.Find("WorldMap") != null)
            {
                Time.timeScale = 0;
            }
        }
        else if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 1;
            SceneManager.LoadScene(targetScene);
        }
    }
    public void CloseMenu()
    {
        menu_keluar.SetActive(false);
    }
    public void NextScene(string target)
    {
        Time.timeScale = 1;
        SceneManager.LoadScene(target);
    }
    public void CloseAppli()
    {
        Application.Quit();
    }

}
