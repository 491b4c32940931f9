using UnityEngine;

/// <summary>
/// State of the first room that the front end hands over: whether the door intro is running.
/// </summary>
[AddComponentMenu("BoxGame/Game/Room 1 State Manager")]
public class Room1StateManager : MonoBehaviour
{
    public static Room1StateManager Instance = null;

    public bool DoingRoom1Intro = false;

    void Awake()
    {
        Instance = this;
    }
}
