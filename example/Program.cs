/*
 * Sets up Android and scene state, runs a TopPanel's non-public Start by reflection and prints its
 * labels and fills, then logs a parsed JSON level event.
 */
using System;
using System.Reflection;
using Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: picks the platform and the scene count, creates the panel and sends it
/// Start, as Unity would.
/// </summary>
class Program
{
    static void Main()
    {
        Application.platform = RuntimePlatform.Android;
        SceneManager.sceneCountInBuildSettings = 3;
        // With three scenes and index 1, LoadGame.IsMaxIndex gives false, since 1 is below 3 - 1 =
        // 2.
        LoadGame.curSceneIndex = 1;

        TalkingData.Init();

        TopPanel panel = new TopPanel();
        panel.leftSlider = new Image();
        panel.rightSlider = new Image();
        panel.leftLabel = new Text();
        panel.rightLabel = new Text();
        // Start is a non-public instance method, so reflection with these flags is needed to call
        // it.
        typeof(TopPanel).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, null);
        Console.WriteLine("labels: " + panel.leftLabel.text + " " + panel.rightLabel.text);
        Console.WriteLine("fills: " + panel.leftSlider.fillAmount + " " + panel.rightSlider.fillAmount);

        JsonObject level = new JsonObject("{\"event\": \"level_end\",\"name\": \"Forest Path\",\"stars\": [1,2,3]}");
        TalkingData.LogCustomEvent(level.Properties<string>("event"), "level", level.Properties<string>("name"));
        Console.WriteLine(level.ToString());
    }
}
