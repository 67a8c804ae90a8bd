/*
 * Tests TopPanel's setup and bar filling with a three-scene build and hand-made UI parts. Started
 * sets the static scene state, fills the panel's fields, then runs its non-public Start through
 * reflection. The tests then check the labels and bars it leaves behind.
 */
using System.Reflection;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class TopPanelTests
{
    static TopPanel Started(int sceneIndex)
    {
        // With three scenes, index 2 is the last one.
        SceneManager.sceneCountInBuildSettings = 3;
        LoadGame.curSceneIndex = sceneIndex;
        TopPanel panel = new TopPanel();
        // The bars start at 0.7, so a value of 0 afterwards shows that Start cleared them.
        panel.leftSlider = new Image { fillAmount = 0.7f };
        panel.rightSlider = new Image { fillAmount = 0.7f };
        panel.leftLabel = new Text();
        panel.rightLabel = new Text();
        typeof(TopPanel).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, null);
        return panel;
    }

    [Fact]
    public void StartShowsThisLevelAndTheNextWithEmptyBars()
    {
        TopPanel middle = Started(1);
        // Labels are 1-based: scene index 1 shows 2, and the next level shows 3.
        Assert.Equal("2", middle.leftLabel.text);
        Assert.Equal("3", middle.rightLabel.text);
        Assert.Equal(0f, middle.leftSlider.fillAmount);
        Assert.Equal(0f, middle.rightSlider.fillAmount);

        TopPanel last = Started(2);
        // On the last scene, the next label repeats the current number rather than counting past
        // the scene count.
        Assert.Equal("3", last.leftLabel.text);
        Assert.Equal("3", last.rightLabel.text);
    }

    [Fact]
    public void ResetSliderFillsOnlyTheChosenBar()
    {
        TopPanel panel = Started(0);
        // true picks the left bar, and the other bar keeps its value.
        panel.ResetSlider(true, 0.5f);
        Assert.Equal(0.5f, panel.leftSlider.fillAmount);
        Assert.Equal(0f, panel.rightSlider.fillAmount);
        panel.ResetSlider(false, 1);
        Assert.Equal(1f, panel.rightSlider.fillAmount);
        Assert.Equal(0.5f, panel.leftSlider.fillAmount);
    }
}
