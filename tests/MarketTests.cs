/*
 * Tests the gem pickup and the character shop. Their state lives entirely in PlayerPrefs:
 * "ElmasSayisi" is the gem count, "krktrN" marks character N as owned and "krktrSecN" marks it as
 * selected. Market builds a shop with its reward ad component and its three feedback objects
 * switched off, so a test can see when one turns on. Whenever prefs are changed, a Host frame
 * follows, because the shop is expected to read the count and refresh its labels on a frame.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MarketTests : OyunTesti
{
    static MarketPrefabs Market()
    {
        var market = Kur<MarketPrefabs>();
        market.admobReward = Kur<admobRewarded>();
        market.itemAcikTexture = new Texture2D();
        market.satinAlindi.SetActive(false);
        market.satinAlinamadi.SetActive(false);
        market.videoButton.SetActive(false);
        return market;
    }

    [Fact]
    public void GemPickupCountsSavesSoundsAndRemovesTheGem()
    {
        PlayerPrefs.SetInt("ElmasSayisi", 4);
        var oyuncu = Kur<PlayerPrefabs>("karakter");
        var ses = oyuncu.gameObject.AddComponent<AudioSource>();
        Host.Frame();
        // The "Finish" touch must not count. The gem is sent directly so its object can be checked
        // for destruction afterwards, and 4 + 1 gives the expected 5.
        var elmas = new GameObject { tag = "Elmas" }.AddComponent<Collider>();
        Temas(oyuncu, "Finish");
        oyuncu.gameObject.SendMessage("OnTriggerEnter", elmas);
        Host.Frame();
        Assert.Equal(("5", 5), (oyuncu.ElmaslarinText.text, PlayerPrefs.GetInt("ElmasSayisi")));
        Assert.True(ses.isPlaying);
        Assert.False(elmas.gameObject);
    }

    [Fact]
    public void ShopOwnsCharacterZeroOnFirstRunThenBuysAndRewards()
    {
        Dil("en-US");
        var market = Market();
        PlayerPrefs.SetInt("ElmasSayisi", 25);
        Host.Frame();
        // On a fresh install the first frame marks character 0 as owned and selected.
        Assert.Equal(("25", 1, 1), (market.marketElmasText.text, PlayerPrefs.GetInt("krktr0"), PlayerPrefs.GetInt("krktrSec0")));
        Assert.True(market.videoButton.activeSelf && market.item0Gameobj.enabled && !market.item1Gameobj.enabled);
        // 25 - 20 leaves 5 gems and selects character 1. The purchase message hides within about a
        // second, and the video reward then adds 15, giving 20.
        market.ParaEksilt20();
        Host.Frame();
        Assert.Equal(("5", 1, "Select"), (market.marketElmasText.text, PlayerPrefs.GetInt("krktrSec1"), market.SatinAlindi1Text.text));
        Assert.True(market.satinAlindi.activeSelf && market.item1Gameobj.enabled && !market.item0Gameobj.enabled);
        Host.Run(1.1f);
        Assert.False(market.satinAlindi.activeSelf);
        market.VideoOdul();
        Host.Frame();
        Assert.Equal("20", market.marketElmasText.text);
    }

    [Fact]
    public void EachCharacterIsBoughtOnlyWhenAffordableThenSelectedFree()
    {
        var market = Market();
        Host.Frame();
        // Prices and handlers line up by index, and character 0 costs nothing.
        var fiyatlar = new[] { 0, 20, 30, 80, 100 };
        var secimler = new Action[] { market.ParaEksilt0, market.ParaEksilt20, market.ParaEksilt30, market.ParaEksilt80, market.ParaEksilt100 };
        var resimler = new[] { market.item0Gameobj, market.item1Gameobj, market.item2Gameobj, market.item3Gameobj, market.item4Gameobj };
        for (int i = 1; i <= 4; i++)
        {
            // One gem short: nothing is bought, the count is unchanged and the failure message
            // shows. Paying exactly the price then buys and leaves 0.
            PlayerPrefs.SetInt("ElmasSayisi", fiyatlar[i] - 1);
            Host.Frame();
            secimler[i]();
            Assert.Equal((0, 0, fiyatlar[i] - 1, true), (PlayerPrefs.GetInt("krktr" + i), PlayerPrefs.GetInt("krktrSec" + i), PlayerPrefs.GetInt("ElmasSayisi"), market.satinAlinamadi.activeSelf));
            Host.Run(1.1f);
            Assert.False(market.satinAlinamadi.activeSelf);
            PlayerPrefs.SetInt("ElmasSayisi", fiyatlar[i]);
            Host.Frame();
            secimler[i]();
            Assert.Equal((1, 0, true), (PlayerPrefs.GetInt("krktr" + i), PlayerPrefs.GetInt("ElmasSayisi"), market.satinAlindi.activeSelf));
            Host.Frame();
        }
        // With every character owned and 0 gems, each pair of handlers is called in turn.
        // Selection must stay free, with exactly one krktrSec set and one image enabled.
        foreach (var onceki in secimler)
            for (int i = 0; i < 5; i++)
            {
                onceki();
                secimler[i]();
                // The texture is cleared so the frame has to set the open texture again.
                resimler[i].texture = null;
                Host.Frame();
                Assert.Equal(0, PlayerPrefs.GetInt("ElmasSayisi"));
                Assert.Equal(Enumerable.Range(0, 5).Select(k => k == i ? 1 : 0), Enumerable.Range(0, 5).Select(k => PlayerPrefs.GetInt("krktrSec" + k)));
                Assert.Equal(Enumerable.Range(0, 5).Select(k => k == i), resimler.Select(r => r.enabled));
                Assert.Same(market.itemAcikTexture, resimler[i].texture);
            }
    }
}
