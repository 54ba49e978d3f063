/*
 * Picks one question from MajasDatabase.list_question, shows its text and keeps its kata_kunci as
 * key, which GeneratorAnswer reads through loadAnswer.
 */
using UnityEngine;
using UnityEngine.UI;


public class LoadQuestionandAnswer : MonoBehaviour
{
    public Text question;
    public string key;


    // Start is called before the first frame update
    void Start()
    {
        int id = 0;
        int tmp_score = SaveLoadManager.loadScore("tmp");
        Debug.Log(tmp_score);
        // The saved run score picks the id range, and the int overload of Random.Range excludes
        // its upper bound: a score up to 100 gives 1 to 24, up to 300 gives 26 to 79, up to 600
        // gives 81 to 99, and anything higher gives 1 to Count minus 1.
        if (tmp_score <= 100)
        {
            id = Random.Range(1, 25);
        }
        else if (tmp_score <= 300)
        {
            id = Random.Range(26, 80);

        }
        else if (tmp_score <= 600)
        {
            
            id = Random.Range(81, 100);
        }
        else
        {
            
            id = Random.Range(1,MajasDatabase.list_question.Count);

        }
        setQuestion(id);
        setAnswer(id);

    }

    public void setQuestion(int id)
    {
      
        if (MajasDatabase.list_question[id].tipe == "Jenis")
        {
            question.text = "Jenis : " + MajasDatabase.list_question[id].pengertian;
        }
        else
        {
            question.text = "Contoh : " + MajasDatabase.list_question[id].pengertian;
        }
      
    }

    public void setAnswer(int id)
    {
        key = MajasDatabase.list_question[id].kata_kunci;

    }

    public void ResetQueAns(int id)
    {
        setQuestion(id);
        setAnswer(id);
    }

    public string loadAnswer()
    {

        return key;
    }

   

}
