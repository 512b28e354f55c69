// Stand-in for the engine's player: it does the host's part, putting MainApplication on a GameObject,
// which starts the program.
using UnityEngine;

public static class Player
{
    public static void Main()
    {
        new GameObject("Application").AddComponent<MainApplication>();
    }
}
