/*
 * Destroys any object tagged Awan that collides with this object in 2D physics.
 */
using UnityEngine;
 
public class HilangkanAwan : MonoBehaviour {
 
    private void OnCollisionEnter2D(Collision2D col)
    {
 
        if (col.gameObject.tag == "Awan")
        {
            Destroy(col.gameObject);
        }
    }
}
