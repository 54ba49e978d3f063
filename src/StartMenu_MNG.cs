using UnityEngine;
using SQLite4Unity3d; //to use SQLite API

/// <summary>
/// Attached to the start menu scene; both Unity callbacks are empty.
/// </summary>
public class StartMenu_MNG : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }
}
