/*
 * Drives the ad flow on a fresh scene by waiting in game time and pressing panel buttons, then
 * reads the config singleton, the menu's panel objects and the saved Stars count.
 */
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
    [Fact]
    public void AdSettingsMakeOneMainObject()
    {
        Scene.Wait(0.1f);
        AdColonyConFig config = GameObject.Find("Main").GetComponent<AdColonyConFig>();
        Assert.Same(config, AdColonyConFig.instance);
        // A second settings object with its own zone must leave the first config as the instance,
        // even after it has had time to run.
        AdColonySettings second = new GameObject("AdColony 2").AddComponent<AdColonySettings>();
        second.Android_zoneId1 = "zone-other";
        Scene.Wait(0.1f);
        Assert.Same(config, AdColonyConFig.instance);
    }

    [Fact]
    public void RewardedVideoAfterCooldownPaysTwentyStarsOnce()
    {
        Scene.Wait(2);
        Assert.False(Scene.Menu.GUITra[4].gameObject.activeSelf);
        // Nothing shows at 2 s but it shows by 32 s, so the cooldown ends between them.
        Scene.Wait(30);
        Assert.True(Scene.Menu.GUITra[4].gameObject.activeSelf);
        Scene.GameAds.OpenButton();
        Scene.Wait(1);
        Scene.GameAds.AdsButton();
        Scene.Wait(1);
        Assert.True(Scene.GameAds.GUIR[5].gameObject.activeSelf);
        Assert.Equal(20, PlayerPrefs.GetInt("Stars"));
        // A second tap and closing the panel must not pay again: Stars stays 20, Finish is false
        // and TimeOpen is back at 300.
        Scene.GameAds.AdsButton();
        Scene.GameAds.CloseButton();
        Scene.Wait(1);
        Assert.Equal(20, PlayerPrefs.GetInt("Stars"));
        Assert.False(AdColonyConFig.instance.Finish);
        Assert.Equal(300, Scene.GameAds.TimeOpen);
    }

    [Fact]
    public void PanelOpensByItselfWhenItsTimerRunsOutWhileTheGameIsStopped()
    {
        // Play is never tapped in this test; the panel is still shut at 300 s and has opened by
        // itself by 330 s.
        Scene.Wait(300);
        Assert.False(Scene.GameAds.animWindowOn);
        Scene.Wait(30);
        Assert.True(Scene.GameAds.animWindowOn);
    }

    [Fact]
    public void EmptyZoneHasNoVideo()
    {
        Scene.AdColonySettings.Android_zoneId1 = "";
        Scene.Wait(32);
        // With an empty zone, GUITra[5] shows in place of GUITra[4], and the ads button leaves
        // button false.
        Assert.False(Scene.Menu.GUITra[4].gameObject.activeSelf);
        Assert.True(Scene.Menu.GUITra[5].gameObject.activeSelf);
        Scene.GameAds.OpenButton();
        Scene.Wait(1);
        Scene.GameAds.AdsButton();
        Assert.False(Scene.GameAds.button);
    }
}
