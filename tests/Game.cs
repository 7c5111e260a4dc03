// Starts the game in the engine stand-in the way example/ starts it: a fresh (or given) save, the
// scenes registered, the main scene loaded and its first frames run.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static void Start(string dataPath = null, float seconds = 1f)
    {
        StandInPlayer.Reset(dataPath);
        GameScenes.Register();
        StandInPlayer.LoadScene(GameScenes.Main);
        StandInPlayer.Run(seconds);
    }
}
