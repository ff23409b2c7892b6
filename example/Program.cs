// The start: plays the engine's part. It builds the objects the game's scene would hold, sets their
// serialized fields, sends Awake, OnEnable and Start, makes the game's start-up calls, then opens
// the Halloween offer and clicks through it. The one optional argument is the player's tournament
// rank, standing in for the tournament server's answer.
using System;
using System.Reflection;
using TORVATIA;
using TORVATIA.SDK;
using TORVATIA.UI;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // AddComponent already sends Awake and OnEnable, so the references set on the next lines
        // are not yet in place while those run.
        new GameObject("Camera").AddComponent<tk2dCamera>().TargetResolution = new Vector2(1024, 768);
        GameObject ntp = new GameObject("NTP");
        ntp.AddComponent<NTP>();

        SplashController splashes = new GameObject("SplashController").AddComponent<SplashController>();
        splashes.halloweenGift = new GameObject("HalloweenGift").AddComponent<HalloweenGift>();
        splashes.halloweenGift.btn_ok = new GameObject("HalloweenGiftOk").AddComponent<SimpleBtn>();
        splashes.splashSpecialEventInfo = new GameObject("SplashSpecialEventInfo").AddComponent<SplashSpecialEventInfo>();
        splashes.splashSpecialEventInfo.textHead = new GameObject("Head").AddComponent<ShadowTextMesh>();
        splashes.splashSpecialEventInfo.textAnnotation = new GameObject("Annotation").AddComponent<ShadowTextMesh>();

        HalloweenActivityManager tournament = new GameObject("HalloweenActivityManager").AddComponent<HalloweenActivityManager>();
        // Without an argument the tournament data stays unset and the offer shows its ended text.
        // A non-number argument makes int.Parse throw.
        if (args.Length > 0)
            tournament.HalloweenTournamentData = new HalloweenActivityManager.TournamentData { Position_My = new HalloweenActivityManager.PlayerPosition { Position = int.Parse(args[0]) } };

        NativeStoreIOS storePrefab = new GameObject("NativeStore").AddComponent<NativeStoreIOS>();

        HalloweenIsOverOffer offer = new GameObject("HalloweenIsOverOffer").AddComponent<HalloweenIsOverOffer>();
        SimpleBtn offerOk = new GameObject("OfferOk").AddComponent<SimpleBtn>();
        ShadowTextMesh offerText = new GameObject("OfferText").AddComponent<ShadowTextMesh>();
        // Both fields are private. They must be set before the activation below shows the offer.
        setSerializedField(offer, "btn_ok", offerOk);
        setSerializedField(offer, "textContent", offerText);

        GameObject body = new GameObject("Body");
        Rigidbody2D rigidbody = body.AddComponent<Rigidbody2D>();
        body.AddComponent<AddForceOnStart>();

        // Nothing sends Start on its own here, so it is sent by hand. The spin reminder waits for
        // NTP's Start.
        ntp.SendMessage("Start");
        body.SendMessage("Start");

        NativeStoreIOS.InitStore(storePrefab);
        NotificationManager.UpdateLocalNotifications();

        offer.gameObject.SetActive(true);
        offerOk.gameObject.SendMessage("OnMouseUpAsButton");
        // A top rank gets two gift splashes one after the other, so OK is clicked until the gift
        // closes.
        while (splashes.halloweenGift.gameObject.activeSelf)
            splashes.halloweenGift.btn_ok.gameObject.SendMessage("OnMouseUpAsButton");

        Console.WriteLine("Offer text: " + offerText.Text);
        Console.WriteLine("Body force: " + rigidbody.AppliedForce + ", spin: " + rigidbody.AppliedTorque);
        Console.WriteLine("Equipment: " + string.Join(", ", PlayerPrefsX.GetStringArray("PurchasedEquipment")));
    }

    static void setSerializedField(object component, string field, object value)
    {
        // GetField finds no private field declared on a base type. A wrong name gives null and
        // throws here.
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
    }
}
