/*
 * Loads LoadedScene in the background while showing its progress on loading_slider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LoadingScene : MonoBehaviour {

    public Slider loading_slider;
    AsyncOperation async;
    public string LoadedScene;

    public void LoadSceneWithLoading()
    {
        StartCoroutine(Loading());
    }
    IEnumerator Loading()
    {
        async = SceneManager.LoadSceneAsync(LoadedScene);
        // While activation is held back, Unity stops the progress at 0.9; the loop then fills the
        // slider and lets the scene switch in.
        async.allowSceneActivation = false;
         
        while (!async.isDone)
        {
            loading_slider.value = async.progress;
            if(async.progress == 0.9f)
            {
                loading_slider.value = 1;
                async.allowSceneActivation = true;
            }
            yield return null;
        }
    }
}
