/*
 * Manages the round's end states, pause, help and scene changes through static flags that the
 * other game scripts set. isWin scores the round and reloads JodohKata. isLose shows the uiwinlose
 * canvas, saves the high score and clears the run score. isLose1 reveals the answer one letter at
 * a time, after which isLose follows.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class OptionControl : MonoBehaviour
{


    ScoreManger scrmanager;
    GeneratorAnswer ansloader;
    public GameObject uiwinlose;
    public GameObject uipause;
    public GameObject blocker;
    public Canvas helpUI;
    public static bool isLose = false;
    public static bool isWin;
    public static bool isOnce;
    public static bool isLose1;
    private int huruf;
    private float cur_time;
    // Start is called before the first frame update
    void Start()
    {
        helpUI.enabled = false;
        // These flags are static and survive the scene reload, so Start clears them for the new
        // round.
        isLose = false;
        Time.timeScale = 1;
        huruf = 0;
        blocker.SetActive(false);
        ansloader = FindObjectOfType<GeneratorAnswer>();
        scrmanager =FindObjectOfType<ScoreManger>();
        isOnce = false;
        isLose1 = false;
        uipause.GetComponent<Canvas>().enabled= isLose;

    }

    AsyncOperation async;
    public float wait_time=1.0f;

    // Update is called once per frame
    void Update()
    {


        // isOnce lets the lose handling run only once and from then on also blocks the win
        // handling.
        if (isLose &&!isOnce)
        {
            uiwinlose.GetComponent<Canvas>().enabled = isLose;
            isOnce = true;
            scrmanager.saveHighScore();
            SaveLoadManager.saveScore("tmp", 0);
        }

        if (isWin && !isOnce)
        {
           
            scrmanager.updateScore();
            isWin = false;
            RestartLevel();
        }
        if (isLose1) 
        {
            blocker.SetActive(true);
                if (cur_time >= wait_time)
                {
                    ansloader.openAnswer(huruf);
                    cur_time = 0;
                    huruf++;
                }
                else
                {
                    // Time is counted five times faster here, so with wait_time 1 a new letter
                    // opens about every 0.2 seconds.
                    cur_time += 5 * Time.deltaTime;
                }

           
        }
    }


    

    public void Quit()
    {
        isLose = false;
        Time.timeScale = 1;
        SaveLoadManager.saveScore("tmp", 0);
        SceneManager.LoadScene("PilihanGame");
    }
    public void RestartLevel()
    {
        isLose = false;
        StartCoroutine(Loading());
    }

    public void resetScore()
    {
        SaveLoadManager.saveScore("tmp", 0);
    }

    IEnumerator Loading()
    {
    
        // A realtime wait lets the reload still happen after the win has set timeScale to 0.
        yield return new WaitForSecondsRealtime(1.5f);
        SceneManager.LoadScene("JodohKata");
    }

    


    public void pauseGame()
    {
        // Only a timeScale of exactly 1 pauses; any other value resumes at 1.
        if (Time.timeScale == 1)
        {
            Time.timeScale = 0;
            uipause.GetComponent<Canvas>().enabled = true;
        }
        else
        {
            Time.timeScale = 1;
            uipause.GetComponent<Canvas>().enabled = false;
        }
    }
    public void help()
    {
        if (helpUI.enabled == true)
        {
            helpUI.enabled = false;
        }
        else
        {
            helpUI.enabled = true;
        }



    }

}
