/*
 * At start, locks or unlocks a level-select button by comparing its level number with the highest
 * released level held in Level. On click, it records that level as the chosen one and loads the
 * shared LevelTemplate scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ButtonLevel : MonoBehaviour
{
    public int this_level;
    public Image Image;
    // Start is called before the first frame update
    void Start()
    {
        // A level is open when its number is at most the released level; for example, released 3
        // unlocks levels 1 to 3.
        if (Level.releasedLevelStatic >= this_level) //untuk release level standar
        {
            Levelunlocked();
        }
        else
        {
            Levellocked();
        }
    }

    public void LevelSelect()
    {
        Level.ChoosenLevel = this_level;
        SceneManager.LoadScene("LevelTemplate");
    }
    private void Levellocked()
    {
        GetComponent<Button>().interactable = false;
        // A locked button hides its label text and shows the Image, and unlocking reverses both.
        GetComponentInChildren<Text>().gameObject.SetActive(false);
        Image.enabled = true;
    }
    private void Levelunlocked()
    {
        GetComponent<Button>().interactable = true;
        GetComponentInChildren<Text>().gameObject.SetActive(true);
        Image.enabled = false;
    }
}
