using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SceneManagers : MonoBehaviour
{
    public string LoadedScene;
    AsyncOperation async;

    /// <summary>
    /// Falls back to an immediate load when no object named Fade exists, so scenes without the
    /// overlay still switch.
    /// </summary>
    public void LoadTheScene()
    {
        if (GameObject.Find("Fade") != null)
            StartCoroutine(LoadSceneFadeOut());
        else
            SceneManager.LoadScene(LoadedScene);
    }

    /// <summary>
    /// The fade object is looked up by name each time, so it must stay named Fade.
    /// </summary>
    IEnumerator LoadSceneFadeOut()
    {
        // sprite 비활성화 일 경우 활성화 한번 합니다
        GameObject.Find("Fade").GetComponent<Image>().enabled = true;
        // fade out 애니메이션을 재생 시켜 줍니다.
        // 씬 전환을 위한 2초의 대기 시간
        GameObject.Find("Fade").GetComponent<Animator>().SetBool("isFadeOut", true);
        // The two second wait gives the fade-out animation time to finish before loading starts.
        yield return new WaitForSeconds(2f);

        async = SceneManager.LoadSceneAsync(LoadedScene);
        // false를 하면 내부에서 준비(Awake, Start 등이 호출 되어 각종 초기화를 함)만 하고 대기, true 하면 화면에 씬이 실제로 띄워짐
        async.allowSceneActivation = false;
        // Progress stops at 0.9 while activation is held back, so the exact compare unblocks it;
        // isDone turns true only after activation.
        while (!async.isDone)
        {
            // 0.9 까지는 LoadSceneAsync 함수 내부에서 준비 작업, Awake, Start 등의 초기화가 호출됨.
            if (async.progress == 0.9f)
            {
                async.allowSceneActivation = true;// 준비가 완료 되면 씬을 본격적으로 화면에 보이기 시작함(Update 등의 함수가 호출 됨)
            }
            yield return null;
        }
    }
    public void LoadSceneFadeIn()
    {

    }

}
