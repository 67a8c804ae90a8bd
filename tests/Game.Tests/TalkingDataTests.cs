/*
 * Checks that TalkingData calls the Android bridge only on Android. It does this by capturing the
 * line the AndroidJavaClass the tests build against writes to standard output for each call.
 * BridgeCalls sets the platform and the console writer around one action and returns the captured
 * lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state and standard output are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TalkingDataTests
{
    static string[] BridgeCalls(RuntimePlatform platform, Action action)
    {
        // The old writer and the default platform are restored in finally, so a failing action
        // cannot leave later tests writing into this buffer or running as Android.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Application.platform = platform;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
            Application.platform = RuntimePlatform.LinuxPlayer;
        }
        // Empty entries are dropped so that the trailing newline adds no blank call.
        return output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void InitReportsMainPageShownOnAndroidOnly()
    {
        Assert.Equal(new[] { "talkingData.TalkingDataJSB.LogMainPageShow()" },
            BridgeCalls(RuntimePlatform.Android, TalkingData.Init));
        Assert.Empty(BridgeCalls(RuntimePlatform.LinuxPlayer, TalkingData.Init));
    }

    [Fact]
    public void LogCustomEventHandsTheThreeStringsInOrder()
    {
        string[] calls = BridgeCalls(RuntimePlatform.Android, () =>
        {
            TalkingData.Init();
            TalkingData.LogCustomEvent("level_end", "level", "Forest");
        });
        // Init's own call comes first, so the event is the second line.
        Assert.Equal("talkingData.TalkingDataJSB.LogCustomEvent(level_end, level, Forest)", calls[1]);
    }
}
