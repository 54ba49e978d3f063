/*
 * Looks up the Materi component on the object tagged TempatMateri at click time and passes this
 * button's code to its Tampilkan.
 */
using UnityEngine;

public class AksiTombol : MonoBehaviour
{
    public int code;
    public void doSomething()
    {
        Materi tempat = GameObject.FindGameObjectWithTag("TempatMateri").GetComponent<Materi>();
        tempat.Tampilkan(code);
    }
    
}
