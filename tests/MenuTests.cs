/*
 * Checks the menu scripts: the intro fade, the quality screens, the mixer levels, panel toggles,
 * escape handling, language-dependent texts, the opening menu's timed flag and external links.
 * Host records draw calls, clicked GUI buttons, pressed keys and opened URLs, and the tests read
 * these instead of a screen. Text checks depend on CultureInfo.CurrentUICulture, which Dil sets
 * before the script is built.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;
using Xunit;

public class MenuTests : OyunTesti
{
    [Fact]
    public void IntroFadesTheTextureOverTheScreen()
    {
        var intro = Kur<İntro>();
        intro.fadeTexture = new Texture2D();
        Host.Frame(1f);
        var cizim = Assert.Single(Host.Drawn);
        Assert.Same(intro.fadeTexture, cizim.Image);
        // The fade covers 1920 by 1080 at depth -1000. Alpha is 0.8 after one second and exactly
        // 0, not negative, eleven seconds in.
        Assert.Equal((1920f, 1080f, -1000), (cizim.Position.width, cizim.Position.height, cizim.Depth));
        Assert.Equal(0.8f, cizim.Color.a, 3);
        Host.Frame(10f);
        Assert.Equal(0f, Host.Drawn[0].Color.a);
    }

    [Fact]
    public void QualityScreenShowsTheLevelAndGoesBack()
    {
        Kur<Goruntu>();
        QualitySettings.SetQualityLevel(3);
        Host.Frame();
        Assert.Contains(Host.Drawn, d => d.Text == "Mevcut Görüntü Seviyeniz: 3");
        // Pressing the GUI button labelled "BACK" loads the "menu" scene.
        Host.Clicked = "BACK";
        Host.Frame();
        Assert.Equal("menu", Application.loadedLevelName);
    }

    [Fact]
    public void QualitySliderSetsTheRoundedLevelAndItsLabel()
    {
        Dil("en-US");
        var kalite = Kur<QualityLevel>();
        kalite.qualitySlider = new GameObject().AddComponent<Slider>();
        QualitySettings.SetQualityLevel(2);
        Host.Frame();
        // The slider starts at the current quality level, here 2, shown as "Normal".
        Assert.Equal((2f, 2, "Graphic Level: Normal"), (kalite.qualitySlider.value, QualitySettings.GetQualityLevel(), kalite.qualityText.text));
        // 4.6 rounds to level 5, shown as "Ultra".
        kalite.qualitySlider.value = 4.6f;
        Host.Frame();
        Assert.Equal((5, "Graphic Level: Ultra"), (QualitySettings.GetQualityLevel(), kalite.qualityText.text));
    }

    [Fact]
    public void VolumeGoesToTheMixer()
    {
        var ses = Kur<SetAudioLevels>();
        ses.mainMixer = new AudioMixer();
        ses.SetMusicLevel(-20);
        ses.SetSfxLevel(-5);
        // The values reach the mixer unchanged, as its "musicVol" and "sfxVol" parameters.
        ses.mainMixer.GetFloat("musicVol", out float muzik);
        ses.mainMixer.GetFloat("sfxVol", out float efekt);
        Assert.Equal((-20f, -5f), (muzik, efekt));
    }

    [Fact]
    public void PanelHandlersOpenAndClose()
    {
        var p = Kur<ShowPanels>();
        var paneller = new[] { p.optionsPanel, p.menuPanel, p.info, p.MusicPanel, p.market };
        foreach (var panel in paneller) panel.SetActive(false);
        p.ShowOptionsPanel(); p.ShowMenu(); p.info_gir(); p.MuzikPanelgir(); p.MarketAc();
        Assert.All(paneller, panel => Assert.True(panel.activeSelf));
        p.HideOptionsPanel(); p.HideMenu(); p.info_cik(); p.MuzikPanelCik(); p.MarketKapat();
        Assert.All(paneller, panel => Assert.False(panel.activeSelf));
    }

    [Fact]
    public void EscapeClosesTheOpenPanelsButInfoStaysUnderMusic()
    {
        var p = Kur<ShowPanels>();
        var paneller = new[] { p.info, p.MusicPanel, p.optionsPanel, p.market, p.menuPanel };
        Host.KeysDown.Add(KeyCode.Escape);
        Host.Frame();
        // One escape with every panel open closes music, options and market, but keeps info and
        // the menu.
        Assert.Equal(new[] { true, false, false, false, true }, paneller.Select(g => g.activeSelf));
        // A frame without the key changes nothing, and a second escape then closes info.
        Host.Frame();
        Assert.True(p.info.activeSelf);
        Host.KeysDown.Add(KeyCode.Escape);
        Host.Frame();
        Assert.False(p.info.activeSelf);
    }

    [Theory]
    [InlineData("tr-TR", "Labirent", "Zor Labirent", "Oyun Durduruldu", "Grafik: Orta", "Seç")]
    [InlineData("fr-FR", "Maze", "Hard Maze", "Game Paused", "Graphic Level: Normal", "Select")]
    public void TextsFollowTheDeviceLanguage(string kultur, string part1, string isim, string durdu, string kalite, string sec)
    {
        Dil(kultur);
        var menu = Kur<DilSec>();
        var ad = Kur<dil_name>();
        var pause = Kur<dil_pause>();
        var market = Kur<MarketPrefabs>();
        market.admobReward = Kur<admobRewarded>();
        // All five characters are owned, so every item label should show the select word, five in
        // total.
        for (int k = 0; k < 5; k++) PlayerPrefs.SetInt("krktr" + k, 1);
        var ayar = Kur<QualityLevel>();
        ayar.qualitySlider = new GameObject().AddComponent<Slider>();
        // Levels 0 to 5 must each be applied exactly and each get a distinct non-null label. The
        // frames run here also fill every text before the checks below.
        var etiketler = Enumerable.Range(0, 6).Select(seviye =>
        {
            ayar.qualitySlider.value = seviye;
            Host.Frame();
            return (QualitySettings.GetQualityLevel(), ayar.qualityText.text);
        }).ToList();
        Assert.Equal(Enumerable.Range(0, 6), etiketler.Select(e => e.Item1));
        Assert.Equal(6, etiketler.Select(e => e.text).Distinct().Count(t => t != null));
        Assert.Equal(kalite, etiketler[2].text);
        // Every public Text field of the four scripts except Baslik_Text is collected by
        // reflection and must have text.
        var metinler = new object[] { menu, ad, pause, market }.SelectMany(s => s.GetType().GetFields()
            .Where(f => f.FieldType == typeof(Text) && f.Name != "Baslik_Text").Select(f => (f.Name, Yazi(s, f.Name))));
        Assert.DoesNotContain(metinler, m => m.Item2 == null);
        Assert.Equal(part1, menu.Part1.text);
        Assert.Equal(isim, menu.HardMazeText.text);
        Assert.Equal(isim, ad.isim.text);
        Assert.Equal(durdu, ad.OyunDurdu.text);
        Assert.Equal(durdu, pause.OyunDurdu.text);
        Assert.Equal(kultur == "tr-TR" ? "Standart" : "Default", market.speed0.text);
        Assert.Equal(5, metinler.Count(m => m.Item2 == sec));
    }

    [Fact]
    public void OpeningMenuRaisesPremiumAfterTwoSecondsAndGoesToLevelSelect()
    {
        Sahne("acilismenu");
        var menu = Kur<MenuSec>();
        menu.animation = menu.gameObject.AddComponent<Animator>();
        // Premium is raised between 1.9 and 2.1 seconds, and only by a menu in acilismenu. The
        // copy built after moving to selectmenu keeps it off for 3 seconds.
        Host.Run(1.9f);
        Assert.False(menu.animation.GetBool("Premium"));
        Host.Run(0.2f);
        Assert.True(menu.animation.GetBool("Premium"));
        menu.menusec();
        Host.Frame();
        Assert.Equal("selectmenu", Application.loadedLevelName);

        var baskaMenu = Kur<MenuSec>();
        baskaMenu.animation = baskaMenu.gameObject.AddComponent<Animator>();
        Host.Run(3f);
        Assert.False(baskaMenu.animation.GetBool("Premium"));
    }

    [Fact]
    public void LinksOpenTheirAddresses()
    {
        var link = Kur<Link>();
        link.BMsec(); link.PremiumLink(); link.FaceLink(); link.instaLink();
        // Each handler opens one URL, in call order, and each URL is identified by a word it
        // contains.
        Assert.Collection(Host.Opened,
            u => Assert.Contains("basicmaze", u), u => Assert.Contains("mazepremium", u),
            u => Assert.Contains("facebook", u), u => Assert.Contains("instagram", u));
    }
}
