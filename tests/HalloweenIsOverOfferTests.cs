/*
 * Drives the Halloween-is-over offer through the stub engine as the scene would. Each test builds
 * a fresh controller, gift splash and offer, and sets the offer's private button and text by
 * reflection. It then shows the offer for a given tournament rank and clicks buttons by message.
 * The expected outcomes by rank: 3 gets two gift splashes, 612 then 611; 500 gets one, 611; 1000
 * and missing data get none. Every gift granted is saved under PurchasedEquipment.
 */
using System.Reflection;
using TORVATIA;
using TORVATIA.UI;
using UnityEngine;
using Xunit;

public class HalloweenIsOverOfferTests
{
    readonly SplashController splashes;
    readonly HalloweenIsOverOffer offer;
    readonly SimpleBtn offerOk;
    readonly ShadowTextMesh offerText;

    public HalloweenIsOverOfferTests()
    {
        // The stub keeps PlayerPrefs in static memory, so it is cleared first to keep an earlier
        // test's equipment list out of the assertions.
        PlayerPrefs.DeleteAll();
        splashes = new GameObject("SplashController").AddComponent<SplashController>();
        // The gift's Awake hides it at once, so its OnEnable, which subscribes to btn_ok, waits
        // for the gift to open, after btn_ok is set below.
        splashes.halloweenGift = new GameObject("HalloweenGift").AddComponent<HalloweenGift>();
        splashes.halloweenGift.btn_ok = new GameObject("GiftOk").AddComponent<SimpleBtn>();
        offer = new GameObject("Offer").AddComponent<HalloweenIsOverOffer>();
        offerOk = new GameObject("OfferOk").AddComponent<SimpleBtn>();
        offerText = new GameObject("OfferText").AddComponent<ShadowTextMesh>();
        typeof(HalloweenIsOverOffer).GetField("btn_ok", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(offer, offerOk);
        typeof(HalloweenIsOverOffer).GetField("textContent", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(offer, offerText);
    }

    void showWithRank(int? rank)
    {
        // Each new manager becomes Instance through its Awake, so a second call replaces the first
        // one's data; with no rank, the data stays null.
        HalloweenActivityManager manager = new GameObject("HalloweenActivityManager").AddComponent<HalloweenActivityManager>();
        if (rank.HasValue)
            manager.HalloweenTournamentData = new HalloweenActivityManager.TournamentData { Position_My = new HalloweenActivityManager.PlayerPosition { Position = rank.Value } };
        // Activating the offer sends its OnEnable, and the tests read the offer text right after
        // it.
        offer.gameObject.SetActive(true);
    }

    static void click(SimpleBtn button)
    {
        // The stub's SendMessage reaches SimpleBtn's private handler, which raises OnButtonClick.
        button.gameObject.SendMessage("OnMouseUpAsButton");
    }

    [Fact]
    public void ATopRankGetsTwoGiftSplashesOneAfterTheOther()
    {
        Assert.False(offer.gameObject.activeSelf);
        showWithRank(3);
        Assert.Equal("Halloween is over. You took place 3 in the tournament!", offerText.Text);

        // Rank 3 trace: the offer closes, the gift opens with 612 and is listed once. The first OK
        // saves 612 and leaves the gift open with 611. The second OK saves 611, closes the gift
        // and empties the list.
        click(offerOk);
        HalloweenGift gift = splashes.halloweenGift;
        Assert.False(offer.gameObject.activeSelf);
        Assert.Equal(612, gift.SpriteID);
        Assert.Equal(new[] { SplashController.SplashNames.HalloweenGift }, splashes.OpenedSplashes);

        click(gift.btn_ok);
        Assert.Equal(new[] { "612" }, PlayerPrefsX.GetStringArray("PurchasedEquipment"));
        Assert.True(gift.gameObject.activeSelf);
        Assert.Equal(611, gift.SpriteID);

        click(gift.btn_ok);
        Assert.False(gift.gameObject.activeSelf);
        Assert.Empty(splashes.OpenedSplashes);
        Assert.Equal(new[] { "612", "611" }, PlayerPrefsX.GetStringArray("PurchasedEquipment"));
    }

    [Fact]
    public void ALowerRankGetsOneSplashAndShowingAgainAddsNoSecondHandlers()
    {
        showWithRank(500);
        click(offerOk);
        Assert.Equal(611, splashes.halloweenGift.SpriteID);
        click(splashes.halloweenGift.btn_ok);
        Assert.False(splashes.halloweenGift.gameObject.activeSelf);
        Assert.Equal(new[] { "611" }, PlayerPrefsX.GetStringArray("PurchasedEquipment"));

        // After a full close, showing the offer again must list the gift once more, not twice.
        offer.gameObject.SetActive(true);
        click(offerOk);
        Assert.Equal(new[] { SplashController.SplashNames.HalloweenGift }, splashes.OpenedSplashes);
        int presses = 0;
        // OnPressOk returns the gift, so btn_ok is reached in the same expression. The counter
        // replaces okAction, and one click counting once shows a single handler is subscribed.
        click(splashes.halloweenGift.OnPressOk(() => presses++).btn_ok);
        Assert.Equal(1, presses);
    }

    [Fact]
    public void NoGiftFromRankThousandAndTheEndedTextWithoutData()
    {
        // Rank 1000 gets no gift: the gift stays hidden and nothing is saved.
        showWithRank(1000);
        click(offerOk);
        Assert.False(splashes.halloweenGift.gameObject.activeSelf);
        Assert.Empty(PlayerPrefsX.GetStringArray("PurchasedEquipment"));

        // This second manager replaces the first as Instance, so the rank-1000 data no longer
        // applies and the ended text is expected.
        showWithRank(null);
        Assert.Equal("Halloween is over. See you next year!", offerText.Text);
        click(offerOk);
        Assert.False(splashes.halloweenGift.gameObject.activeSelf);
        Assert.Empty(PlayerPrefsX.GetStringArray("PurchasedEquipment"));
    }
}
