/*
 * Loads the scene named next_scene directly, without any fade, when ClickAction is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIButton : MonoBehaviour
{
    public string next_scene;

    void Start()
    {

    }

    void Update()
    {

    }

    public void ClickAction()//Button 실행 function
    {
        SceneManager.LoadScene(next_scene);
    }
}
