/*
 * Moves the linked scrollbar's value by a fixed 0.2 per call, upward when tambah_kurang is true
 * and downward otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeValueScroll : MonoBehaviour
{

    public Scrollbar item_value;
    public bool tambah_kurang;
    public void ChangeValue()
    {
        float val = 0.2f;
        if (tambah_kurang)
        {
            item_value.value += val;
        }
        else
        {
            item_value.value -= val;
        }
    }
}
