/*
 * Opens the game's scenes and checks level results, scene navigation, menus, ads, sounds and
 * animation through what the scene objects, PlayerPrefs, Time, the console log and Host record.
 * Buttons are driven by calling their handlers or invoking onClick, keys by Host.PressKey, and
 * time by Scenes.Wait, which also lets pending scene loads finish.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneTests : EngineTest
{
    [Fact]
    public void LevelTwoWinsWithAStarAndUnlocksOrFallsOutOfShots()
    {
        // Level 2 must be unlocked before its map button loads the level.
        PlayerPrefs.SetInt("levelUnlock", 2);
        Scenes.Open("SelectWorldMap");
        GameObject.Find("Level2Button").GetComponent<Button1>().OnClick1(2);
        Scenes.Wait(0.1f);
        Ballz2 ballz = Ballz2.Instance;
        Shoot(ballz.gameObject, new Vector3(-8, -1));
        Scenes.Wait(0.5f);
        ballz.gameObject.SendMessage("OnMouseDown");
        ballz.gameObject.SendMessage("OnMouseUp");
        // Two releases, the second with no drag, bring the turn display down from five to four,
        // and the ball is back at Point by 3.2 s.
        Scenes.Wait(3.2f);
        Assert.False(ballz.ballturn5.activeSelf);
        Assert.True(ballz.ballturn4.activeSelf);
        Assert.Equal(ballz.Point.transform.position, ballz.transform.position);
        Input.mousePosition = ballz.transform.position;
        ballz.gameObject.SendMessage("OnMouseDown");
        Input.mousePosition = new Vector3(-8, -1);
        Scenes.Wait(0.5f);
        // The ball is held away from Point when the bottles are counted, so the win happens during
        // an aimed pull.
        Assert.NotEqual(ballz.Point.transform.position, ballz.transform.position);
        for (int bottle = 0; bottle < 10; bottle++)
        {
            ballz.BottlesCount();
        }
        Scenes.Wait(0.05f);
        // A win with few shots used is expected to show three stars only. It raises levelUnlock
        // from 2 to 3 and stops time.
        Assert.True(ballz.WinPanel.activeSelf && ballz.Star3.activeSelf);
        Assert.False(ballz.Star2.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("levelUnlock"));
        Assert.Equal(0, Time.timeScale);

        Application.LoadLevel("Level2");
        Scenes.Wait(0.1f);
        ballz = Ballz2.Instance;
        for (int shot = 0; shot < 5; shot++)
        {
            // Five shots 7.5 s apart and one bottle short of ten lead to the fall panel between
            // 4.9 and 5.1 s after the last shot, with no win.
            Scenes.Wait(7.5f);
            Shoot(ballz.gameObject, new Vector3(-8, -1));
        }
        for (int bottle = 0; bottle < 9; bottle++)
        {
            ballz.BottlesCount();
        }
        Scenes.Wait(4.9f);
        Assert.False(ballz.FallPanel.activeSelf);
        Scenes.Wait(0.2f);
        Assert.True(ballz.FallPanel.activeSelf);
        Assert.False(ballz.WinPanel.activeSelf);

        Application.LoadLevel("Level2");
        Scenes.Wait(0.1f);
        ballz = Ballz2.Instance;
        for (int shot = 0; shot < 5; shot++)
        {
            // Five shots 3.7 s apart, then all ten bottles, win with one star.
            Scenes.Wait(3.7f);
            Shoot(ballz.gameObject, new Vector3(-8, -1));
        }
        for (int bottle = 0; bottle < 10; bottle++)
        {
            ballz.BottlesCount();
        }
        Scenes.Wait(0.05f);
        Assert.True(ballz.WinPanel.activeSelf && ballz.Star1.activeSelf);
    }

    [Fact]
    public void NavigationLoadsEachScene()
    {
        // The asserts expect these scene indices: MainMenu 0, SelectWorldMap 1, Level1 2, Level2
        // 3.
        Scenes.Open("MainMenu");
        GameObject.Find("MainMenuController").GetComponent<MainMenuController>().OnClick();
        Scenes.Wait(0.1f);
        Assert.Equal(1, Application.loadedLevel);
        SelectMapController map = SelectMapController.Instance;
        map.Forest();
        Assert.True(map.mapForest.activeSelf);
        map.disForest();
        Assert.False(map.mapForest.activeSelf);
        Assert.False(GameObject.Find("Level2Button").GetComponent<Button1>().lockMap.activeSelf);

        GameObject.Find("Level2Button").GetComponent<Button1>().OnClick1(2);
        Scenes.Wait(0.1f);
        Ballz2 ballz2 = Ballz2.Instance;
        ballz2.ResetMap();
        Scenes.Wait(0.1f);
        Assert.Equal(3, Application.loadedLevel);
        // ResetMap reloads the same level, so a new Ballz2 replaces the old one.
        Assert.NotSame(ballz2, Ballz2.Instance);
        Ballz2.Instance.SelectMap();
        Scenes.Wait(0.1f);
        Assert.Equal(1, Application.loadedLevel);

        GameObject.Find("Level1Button").GetComponent<Button1>().OnClick1(1);
        Scenes.Wait(0.1f);
        Ballz ballz = Ballz.Instance;
        ballz.ResetMap();
        Scenes.Wait(0.1f);
        Assert.Equal(2, Application.loadedLevel);
        Assert.NotSame(ballz, Ballz.Instance);
        Ballz.Instance.NextLevel();
        Scenes.Wait(0.1f);
        Assert.Equal(3, Application.loadedLevel);

        Application.LoadLevel("Level1");
        Scenes.Wait(0.1f);
        Ballz.Instance.SelectMap();
        Scenes.Wait(0.1f);
        SelectMapController.Instance.backMainMenu();
        Scenes.Wait(0.1f);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void PlayShowsTheLoadingScreenForFiveSecondsOfUnscaledTime()
    {
        Scenes.Open("MainMenu");
        GameObject.Find("MenuDemoControl").GetComponent<MenuDemoControl>().Play();

        Assert.Contains("Dummy Hide Banner", log.ToString());
        // Play stops time at once, so the load five seconds later can only be driven by unscaled
        // time.
        Assert.Equal(0, Time.timeScale);
        Scenes.Wait(4.9f);
        Assert.Equal(0, Application.loadedLevel);
        Scenes.Wait(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MainMenuOpensMoreGamesAndHandlesEscape()
    {
        Scenes.Open("MainMenu");
        MenuDemoControl menu = GameObject.Find("MenuDemoControl").GetComponent<MenuDemoControl>();
        // Opening MainMenu alone requests a banner at position 2.
        Assert.Contains("Show Banner Ads with activity, position = 2", log.ToString());
        // With listMoreApp null, this button opens a fixed store page.
        menu.btn_mg4.GetComponent<Button>().onClick.Invoke();
        Assert.Equal(new[] { "https://play.google.com/store/apps/details?id=com.example.moregame.one" }, Host.OpenedUrls);

        // The first Escape opens the MoreGameQuit panel without quitting. With that panel cleared
        // to null, Escape quits.
        Host.PressKey(KeyCode.Escape);
        Scenes.Wait(0.05f);
        Assert.True(menu.MoreGameQuit.activeSelf);
        Assert.False(Host.Quit);
        menu.MoreGameQuit = null;
        Host.PressKey(KeyCode.Escape);
        Scenes.Wait(0.05f);
        Assert.True(Host.Quit);

        ConstantSdk.listMoreApp = Enumerable.Range(1, 3).Select(i => new MoreApp { icon = Png(i * 16), url = "https://example.com/app" + i }).ToList();
        Application.LoadLevel("MainMenu");
        Scenes.Wait(0.15f);
        menu = GameObject.Find("MenuDemoControl").GetComponent<MenuDemoControl>();
        menu.btn_mg2.GetComponent<Button>().onClick.Invoke();
        menu.btn_mg5.GetComponent<Button>().onClick.Invoke();
        // Skip(1) drops the URL opened before the reload, because OpenedUrls is not cleared within
        // a test. Both buttons are expected to open the second app and show its 32-pixel icon.
        Assert.Equal(new[] { "https://example.com/app2", "https://example.com/app2" }, Host.OpenedUrls.Skip(1));
        Assert.Equal(32, menu.btn_mg2.sprite.texture.width);
        Assert.Equal(32, menu.btn_mg5.sprite.texture.height);
    }

    [Fact]
    public void RatePopupSpawnsByIndexAndOutlivesASceneLoad()
    {
        Scenes.Open("MainMenu");
        // Index 1 spawns the hc popup and index 2 spawns vc, each as a clone in Host.objects.
        RateGameCallColtrol.Instance.CallRate(1);
        Assert.Equal(new[] { "hc(Clone)" }, Clones());
        RateGameCallColtrol.Instance.CallRate(2);
        Assert.Equal(new[] { "hc(Clone)", "vc(Clone)" }, Clones());

        Scenes.Open("SelectWorldMap");
        // The rate controller is still found after another scene opens.
        Assert.NotNull(GameObject.Find("RateGameCallColtrol"));
    }

    [Fact]
    public void SoundsPlayByNameUnlessDisabledAndStop()
    {
        Scenes.Open("MainMenu");
        AudioControl audio = AudioControl.Instance;
        // Each sound is a child object of AudioControl, named as passed to OpenSound.
        Func<string, AudioSource> sound = name => audio.transform.Find(name).GetComponent<AudioSource>();
        audio.OpenSound("click");
        audio.OpenSound("win");
        Assert.True(sound("click").isPlaying);
        Assert.False(sound("shot").isPlaying);
        audio.StopSound("click");
        Assert.False(sound("click").isPlaying);
        // With enbaleSound false, OpenSound plays nothing, but StopAllSound still stops the win
        // sound that is already playing.
        AudioControl.enbaleSound = false;
        audio.OpenSound("shot");
        Assert.False(sound("shot").isPlaying);
        audio.StopAllSound();
        Assert.False(sound("win").isPlaying);

        Scenes.Open("Level1");
        // AudioControl and its sound children are still found after Level1 opens.
        Assert.NotNull(GameObject.Find("AudioControl"));
        Assert.NotNull(GameObject.Find("click"));
    }

    [Fact]
    public void MoreGameIconIdlesThenRings()
    {
        Scenes.Open("MainMenu");
        Animator icon = GameObject.Find("btn_mg1").GetComponent<Animator>();
        // The icon starts idle and is in the rung state by 2.05 s.
        Assert.Equal("idle", icon.state);
        Scenes.Wait(2.05f);
        Assert.Equal("rung", icon.state);
    }

    [Fact]
    public void LandMovesDownFromThreeAndUpFromMinusOne()
    {
        Scenes.Open("Level1");
        Transform land = GameObject.Find("Land").transform;
        Scenes.Wait(2);
        // The land is below 0 at 2 s and above 0 at 3 s.
        Assert.True(land.position.y < 0);
        Scenes.Wait(1);
        Assert.True(land.position.y > 0);
    }

    [Fact]
    public void DemoReachesTheDummyClientsAndHandlesAdCallbacks()
    {
        Scenes.Open("Demo");
        DemoScript demo = GameObject.Find("DemoScript").GetComponent<DemoScript>();
        demo.LogEventTest();
        demo.gamePlayOnclick();
        demo.ShowTimeAds();
        demo.ShowBanner();
        demo.ShowBanner();
        demo.RateGame();
        demo.btn_mg1.GetComponent<Button>().onClick.Invoke();
        string text = log.ToString();
        Assert.Contains("Dummy set ads listener", text);
        Assert.Contains("Dummy call Log Event Firebase : Level_10  Play_game", text);
        Assert.Contains("Dummy load & show ad with activity, param = game_over", text);
        Assert.Contains("Dummy show ad with activity, param = Time_ads", text);
        Assert.Contains("Show Banner Ads with activity, position = 2", text);
        // RateGame opens the market page of this package, and btn_mg1 opens a fixed store page.
        Assert.Equal(new[] { "market://details?id=" + Application.identifier, "https://play.google.com/store/apps/details?id=com.examplestudio.fireboy.watergirl.icegirl.maze" }, Host.OpenedUrls);

        ConstantSdk.listMoreApp = new[] { new MoreApp { url = "https://example.com/app1" } }.ToList();
        Application.platform = RuntimePlatform.Android;
        Application.LoadLevel("Demo");
        Scenes.Wait(0.1f);
        // On Android the demo registers its ad listener through the Android bridge, and invoking
        // onError on it logs the placement and the reason.
        AndroidJavaProxy listener = (AndroidJavaProxy)Host.AndroidCalls.Single(c => c.call == "a.a.AdConfig.setAdListener").args[0];
        listener.Invoke("onError", new object[] { "game_over", "no fill" });
        Assert.Contains("Ad error : game_over  no fill", log.ToString());
        GameObject.Find("DemoScript").GetComponent<DemoScript>().btn_mg3.GetComponent<Button>().onClick.Invoke();
        // With a single app in the list, btn_mg3 is expected to open a fixed store id rather than
        // the list's URL.
        Assert.EndsWith("?id=ice.fire.water.boy.girl.maze.light.crystal.temp.forest", Host.OpenedUrls.Last());
    }

    static string[] Clones()
    {
        // Names of all host objects created by cloning, in the order Host.objects holds them.
        return Host.objects.Select(o => o.name).Where(name => name.EndsWith("(Clone)")).ToArray();
    }

    /// <summary>A PNG file of size x size pixels, of which only the header is read.</summary>
    static string Png(int size)
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, (byte)size, 0, 0, 0, (byte)size, 8, 6, 0, 0, 0 });
        return new Uri(path).AbsoluteUri;
    }
}
