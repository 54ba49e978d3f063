using UnityEngine;

public class DatabaseLevel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Indexed by level number minus one, so level 1 is entry 0.
    /// </summary>
    public TTSLevel[] data_level;

}
