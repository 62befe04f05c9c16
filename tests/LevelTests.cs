/*
 * Checks level selection, level loading, exit triggers and several scene helpers against the
 * simulated engine, driving scripts with Host frames and timed runs. Unlock state lives in
 * PlayerPrefs keys "lvl_N", and Acik writes them before the script under test reads them. A scene
 * change shows up only after a Host frame, so each LevelAc call, exit touch or Retry is followed
 * by Host.Frame before the loaded scene name is asserted.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class LevelTests : OyunTesti
{
    /// <summary>
    /// Twenty buttons and twenty labels, one per level. The two sprites are separate instances so
    /// that Assert.Same can tell which one a button received.
    /// </summary>
    static LevelKilitSistemi LevelSecimi()
    {
        var secim = Kur<LevelKilitSistemi>();
        secim.aciktexture = new Sprite();
        secim.kilittexture = new Sprite();
        secim.Leveller = Enumerable.Range(0, 20).Select(i => new GameObject().AddComponent<Image>()).ToArray();
        secim.Levelsayilari = Enumerable.Range(0, 20).Select(i => new GameObject().AddComponent<Text>()).ToArray();
        return secim;
    }

    /// <summary>Levels 2-10 and 12-20 open or not by their flag; 1 and 11 are always open.</summary>
    static bool Acik(int level, int bayrak)
    {
        // No key is written for 1 and 11, so their result never depends on stored prefs. For
        // example, Acik(11, 0) writes nothing and returns true, while Acik(5, 0) stores 0 and
        // returns false.
        if (level != 1 && level != 11) PlayerPrefs.SetInt("lvl_" + level, bayrak);
        return level == 1 || level == 11 || bayrak == 1;
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void LevelSelectShowsEachButtonOpenOrLockedFromItsFlag(int bayrak)
    {
        // Flags for all 20 levels are stored before the selector exists, so its first frame
        // already sees them.
        var acik = Enumerable.Range(1, 20).Select(level => Acik(level, bayrak)).ToArray();
        var secim = LevelSecimi();
        Host.Frame();
        for (int level = 1; level <= 20; level++)
        {
            Assert.Same(acik[level - 1] ? secim.aciktexture : secim.kilittexture, secim.Leveller[level - 1].sprite);
            // Open labels count 1 to 10 twice: level 11 gives (10 % 10) + 1 = "Level 1" and level
            // 20 gives "Level 10". Locked buttons have empty text.
            Assert.Equal(acik[level - 1] ? "Level " + ((level - 1) % 10 + 1) : "", secim.Levelsayilari[level - 1].text);
        }
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    public void LevelAcLoadsOnlyOpenLevels(int bayrak)
    {
        var secim = LevelSecimi();
        Sahne("selectmenu");
        for (int level = 1; level <= 20; level++)
        {
            bool acik = Acik(level, bayrak);
            // Time is zeroed so the later check proves that LevelAc restores full speed for an
            // open level and leaves 0 for a locked one.
            Time.timeScale = 0;
            // Clearing the log ties any "Level Locked!" entry to this call only.
            Host.Logged.Clear();
            secim.LevelAc("lvl_" + level);
            Host.Frame();
            Assert.Equal(acik ? "lvl_" + level : "selectmenu", Application.loadedLevelName);
            Assert.Equal(acik ? 1 : 0, Time.timeScale);
            Assert.Equal(!acik, Host.Logged.Contains("Level Locked!"));
            // Returning to selectmenu makes every pass start from the same scene.
            Sahne("selectmenu");
        }
    }

    [Fact]
    public void TouchingTheExitUnlocksAndLoadsTheNextLevelOnly()
    {
        Sahne("lvl_1");
        var cikis = Kur<LevelFinish>();
        cikis.LoadingScreen.SetActive(false);
        Temas(cikis, "karakter");
        // The unlock and the loading screen happen at touch time, before any frame; the scene load
        // waits for the next frame, and lvl_3 stays 0.
        Assert.Equal((1, true), (PlayerPrefs.GetInt("lvl_2"), cikis.LoadingScreen.activeSelf));
        Host.Frame();
        Assert.Equal(("lvl_2", 0), (Application.loadedLevelName, PlayerPrefs.GetInt("lvl_3")));
    }

    [Fact]
    public void EachExitLeadsToTheNextAndOthersAreIgnored()
    {
        for (int level = 1; level <= 20; level++)
        {
            // The last exit goes to "Bitti" under Turkish, while the English run below expects
            // "Finish".
            Dil(level == 20 ? "tr-TR" : "en-US");
            Sahne("lvl_" + level);
            var cikis = Kur<LevelFinish>();
            // A gem touching the exit must not load anything.
            Temas(cikis, "Elmas");
            Host.Frame();
            Assert.Equal("lvl_" + level, Application.loadedLevelName);
            cikis = Kur<LevelFinish>();
            cikis.LoadingScreen.SetActive(false);
            Temas(cikis, "karakter");
            Assert.True(cikis.LoadingScreen.activeSelf);
            Host.Frame();
            Assert.Equal(level == 20 ? "Bitti" : "lvl_" + (level + 1), Application.loadedLevelName);
            // Level 20 also writes lvl_21.
            Assert.Equal(1, PlayerPrefs.GetInt("lvl_" + (level + 1)));
        }
        Dil("en-US");
        // lvl_21 is reset to 0 so the English run must set it again.
        PlayerPrefs.SetInt("lvl_21", 0);
        Sahne("lvl_20");
        Temas(Kur<LevelFinish>(), "karakter");
        Host.Frame();
        Assert.Equal(("Finish", 1), (Application.loadedLevelName, PlayerPrefs.GetInt("lvl_21")));
    }

    [Fact]
    public void InfoScreenShowsForFourSecondsOfCountdownAndPausesOnTheCharacter()
    {
        var bilgi = Kur<lvl1_anim>();
        bilgi.Bilgi_ekran.SetActive(false);
        // The script turns the screen on by itself, so it is active after 3 seconds.
        Host.Run(3f);
        Assert.True(bilgi.Bilgi_ekran.activeSelf);
        // The test expects the character touch to pause the countdown and the gem touch to be
        // ignored. The screen is still up after 5 more seconds, and the second character touch
        // lets the remaining time of the 4 seconds run out within 1.1 s.
        Temas(bilgi, "karakter");
        Temas(bilgi, "Elmas");
        Host.Run(5f);
        Assert.True(bilgi.Bilgi_ekran.activeSelf);
        Temas(bilgi, "karakter");
        Host.Run(1.1f);
        Assert.False(bilgi.Bilgi_ekran.activeSelf);
    }

    [Fact]
    public void RetryReloadsTheSceneAtFullSpeed()
    {
        Sahne("lvl_3");
        var tekrar = Kur<Tekrar>();
        Time.timeScale = 0;
        tekrar.Retry();
        Assert.Equal(1, Time.timeScale);
        Host.Frame();
        Assert.Equal("lvl_3", Application.loadedLevelName);
        // The Tekrar object belonged to the reloaded scene, so it is destroyed and converts to
        // false.
        Assert.False(tekrar);
    }

    [Fact]
    public void DontDestroyKeepsItsObjectAcrossLoads()
    {
        var kalici = Kur<DontDestroy>();
        var gecici = new GameObject();
        // A frame runs before the load so the script's setup has happened when "menu" replaces the
        // scene.
        Host.Frame();
        Sahne("menu");
        Assert.True(kalici.gameObject);
        Assert.False(gecici);
    }

    [Fact]
    public void EventSystemIsMadeAfterALoadWhenTheSceneHasNone()
    {
        EventSystem sahneninki = null;
        // BuildScene fills each loaded scene. Here the scene holds only the checker, which is
        // expected to create an EventSystem with a forced standalone module and a touch module.
        Host.BuildScene = sahne => new GameObject().AddComponent<EventSystemChecker>();
        Sahne("menu");
        var sistem = Object.FindObjectOfType<EventSystem>();
        Assert.True(sistem.GetComponent<StandaloneInputModule>().forceModuleActive);
        Assert.NotNull(sistem.GetComponent<TouchInputModule>());
        Host.BuildScene = sahne => sahneninki = new GameObject().AddComponent<EventSystem>();
        // Because the handler is added with +=, the scene's own EventSystem exists before the
        // checker. Once it is destroyed none remains, so the checker added none.
        Host.BuildScene += sahne => new GameObject().AddComponent<EventSystemChecker>();
        Sahne("menu");
        Object.Destroy(sahneninki.gameObject);
        Assert.False(Object.FindObjectOfType<EventSystem>());
    }

    [Fact]
    public void MenuMusicStaysOnlyInScenesOneAndTwoAndPlaysOnce()
    {
        // Music survives moving between acilismenu and selectmenu, which are the base's scene list
        // entries 1 and 2. A second copy made there is destroyed, loading a level destroys the
        // survivor, and a fresh copy can then live again.
        Sahne("acilismenu");
        var muzik1 = Kur<musicdestroy>();
        Host.Frame();
        Sahne("selectmenu");
        var kopya = Kur<musicdestroy>();
        Host.Frame();
        Sahne("acilismenu");
        Assert.True(muzik1);
        Assert.False(kopya);
        Sahne("lvl_1");
        Host.Frame();
        Assert.False(muzik1);
        Sahne("selectmenu");
        var muzik2 = Kur<musicdestroy>();
        Host.Frame();
        Assert.True(muzik2);
    }

    [Fact]
    public void UIclearRemovesItsObjectAfterClearTime()
    {
        var temizle = Kur<UIclear>();
        // The object is still alive at 4 s and gone by 6 s.
        temizle.ClearTime = 5;
        Host.Run(4f);
        Assert.True(temizle.gameObject);
        Host.Run(2f);
        Assert.False(temizle.gameObject);
    }
}
