/*
 * Checks the menu screens on a fresh scene: the loading sequence, Play, the sound toggle, the
 * credits scroll and the statistics table. Each test steps game time, then reads panel objects and
 * saved PlayerPrefs.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void LoadingOpensAndClosesEachPanelThenGoes()
    {
        var seenOpen = new HashSet<string>();
        for (int frame = 0; frame < 120; frame++)
        {
            // Frames are stepped one at a time and the open panels are read after each, so
            // seenOpen holds every panel key that was open on any of the 120 frames.
            Engine.Frame(Scene.FrameSeconds);
            seenOpen.UnionWith(Scene.Panels.Where(p => Scene.IsOpen(p.Value)).Select(p => p.Key));
        }
        // Every panel must have opened at some frame; by frame 120 the loading object is gone,
        // time runs at normal speed and no panel is left open.
        Assert.Equal(Scene.Panels.Keys.OrderBy(k => k), seenOpen.OrderBy(k => k));
        Assert.Null(GameObject.Find("Loading"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(Scene.LoadingCover.gameObject.activeSelf);
        Assert.DoesNotContain(Scene.Panels.Values, Scene.IsOpen);
    }

    [Fact]
    public void PlayCountsOneRoundAndHidesTheMenu()
    {
        Scene.Wait(2);
        Scene.Menu.ButtonPlay();
        Scene.Wait(0.1f);
        // The second tap, 0.1 s after the first, must not count a round, so NumberRound ends at 1.
        Scene.Menu.ButtonPlay();
        Scene.Wait(1);
        Assert.Equal(1, PlayerPrefs.GetInt("NumberRound"));
        Assert.False(Scene.Menu.GUITra[0].gameObject.activeSelf);
        Assert.False(Scene.Menu.GUITra[4].gameObject.activeSelf);
        Assert.False(Scene.Menu.GUITra[5].gameObject.activeSelf);
        Assert.Equal(1, Scene.Menu.GUIT[2].color.a);
        Assert.False(Scene.Menu.GameStop);
    }

    [Fact]
    public void VolumeButtonFlipsTheSavedVolumeAndIcon()
    {
        // With Volume saved as 1 the icon reads "Sound Off"; each tap flips both the saved value
        // and the icon name.
        PlayerPrefs.SetInt("Volume", 1);
        Scene.Wait(2);
        Assert.Equal("Sound Off", Scene.Options.GUII[0].sprite.name);
        Scene.Options.VolumeButton();
        Assert.Equal(0, PlayerPrefs.GetInt("Volume"));
        Assert.Equal("Sound On", Scene.Options.GUII[0].sprite.name);
        Scene.Options.VolumeButton();
        Assert.Equal(1, PlayerPrefs.GetInt("Volume"));
        Assert.Equal("Sound Off", Scene.Options.GUII[0].sprite.name);
    }

    [Fact]
    public void CreditsScrollWhileOpenAndWrap()
    {
        Scene.Wait(2);
        Scene.Author.OpenButton();
        Scene.Wait(1);
        float y = Scene.Author.GUIR[4].localPosition.y;
        Assert.InRange(y, -379f, -340f);
        // After 53 s more the text is back within -400 to -300, so the scroll wraps rather than
        // running off.
        Scene.Wait(53);
        Assert.InRange(Scene.Author.GUIR[4].localPosition.y, -400f, -300f);
    }

    [Fact]
    public void StatisticsTableShowsTheSavedRoundsBestResultAndStars()
    {
        PlayerPrefs.SetInt("NumberRound", 4);
        PlayerPrefs.SetInt("BestResult", 7);
        // The two calls add up: 5 + 7 saved stars show as "12", after the round count and the best
        // result.
        Statistics.StarsAdd(5);
        Statistics.StarsAdd(7);
        Scene.Wait(2);
        Scene.TableStatistics.OpenButton();
        Scene.Wait(0.5f);
        Assert.Equal(new[] { "4", "7", "12" }, Scene.TableStatistics.GUIT.Select(t => t.text));
    }
}
