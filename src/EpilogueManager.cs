using UnityEngine;

/// <summary>
/// Whether the post-epilogue should play: once the last room before Room 2 is completed, until it has
/// played in this session.
/// </summary>
[AddComponentMenu("BoxGame/Game/Epilogue Manager")]
public class EpilogueManager : MonoBehaviour
{
    public static EpilogueManager Instance = null;

    public static bool PlayedPostEpilogueThisSession = false;

    void Awake()
    {
        Instance = this;
    }

    public bool ShouldPlayPostEpilogue
    {
        get { return !PlayedPostEpilogueThisSession && LastRoomCompleted.Instance.LastCompletedRoomIndex >= Room2Controller.LightsOutRoomIndex; }
    }
}
