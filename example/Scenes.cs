// The scene builders: what the game's scenes would hold, made in code (the scenes themselves are not written).
using UnityEngine;

public static class Scenes
{
    public const string FrontEnd = FrontEndScene.Name;

    public static void Register()
    {
        EngineHost.RegisterScene(FrontEnd, FrontEndScene.Build);
        // Every room name the menu loads builds the same room.
        foreach (string room in new string[] { "BigRoom", "LightsOutRoom" })
        {
            EngineHost.RegisterScene(room, RoomScene.Build);
        }
    }
}
