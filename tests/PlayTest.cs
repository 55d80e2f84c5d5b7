using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time and each loads its scene afresh.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayTest
{
    // Frames from the first one until the countdown has ended (it ends at frame 212).
    protected const int CountdownFrames = 215;

    protected static CarPlaySelectedScript play { get { return PlayScene.play; } }
    protected static RCC_CarControllerV3 car { get { return PlayScene.play.currentCarPlay; } }

    // Loads the level's scene as the menus do and plays its first frame (Awake, Start).
    protected static void Play(int level, int carIndex = 2, int mode = 0)
    {
        Time.timeScale = 1f;
        PlayScene.Load(level, carIndex, mode);
        PlayScene.Frames(1);
    }

    protected static int Interstitials(System.Action game)
    {
        TextWriter console = System.Console.Out;
        StringWriter log = new StringWriter();
        System.Console.SetOut(log);
        try { game(); } finally { System.Console.SetOut(console); }
        return Regex.Matches(log.ToString(), "Interstitial ad shown").Count;
    }
}
