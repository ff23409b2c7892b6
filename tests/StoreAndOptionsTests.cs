/*
 * Checks that the iOS store is created once from a prefab copy and answers every price query with
 * "Buy" or 0. Also checks that each option setter saves 1 to PlayerPrefs and raises its change
 * callback.
 */
using System.Collections.Generic;
using TORVATIA;
using UnityEngine;
using Xunit;

public class StoreAndOptionsTests
{
    public StoreAndOptionsTests()
    {
        PlayerPrefs.DeleteAll();
    }

    [Fact]
    public void NativeStoreIOSIsMadeOnceFromThePrefabAndAnswersTheBuyText()
    {
        NativeStoreIOS prefab = new GameObject("NativeStore").AddComponent<NativeStoreIOS>();

        NativeStoreIOS.InitStore(prefab);
        NativeStoreIOS store = NativeStoreIOS.Instance;
        // A second init is ignored, so Instance stays the first copy, which is not the prefab
        // itself.
        NativeStoreIOS.InitStore(new GameObject("OtherStore").AddComponent<NativeStoreIOS>());

        Assert.NotSame(prefab, store);
        Assert.Same(store, NativeStoreIOS.Instance);
        Assert.True(NativeStoreIOS.WasInit);
        Assert.True(NativeStore.RestoreContentAvalible);
        Assert.Equal("Buy", store.GetPriceByProductID("coins"));
        Assert.Equal("Buy", store.GetFormattedPriceByProductID("coins"));
        Assert.Equal("Buy", store.GetCurrencyCodeByProductID("coins"));
        Assert.Equal(0f, store.GetFloatPriceByProductID("coins"));
    }

    [Fact]
    public void CoreDataOptionsKeepSaveAndAnnounceEachOption()
    {
        // Set before the callbacks are attached, so this change is not recorded.
        CoreDataOptions.EveryplayActive = false;
        List<string> raised = new List<string>();
        CoreDataOptions.soundMusicActiveWasChanged = () => raised.Add("music");
        CoreDataOptions.soundEffectActiveCacheWasChanged = () => raised.Add("effect");
        CoreDataOptions.EveryplayVideoRecordingActiveCacheWasChanged = () => raised.Add("everyplay");

        CoreDataOptions.soundMusicActive = true;
        CoreDataOptions.soundEffectActive = true;
        CoreDataOptions.EveryplayEnable = true;
        // Recording stays off while only EveryplayEnable is set. It needs EveryplayActive as well.
        bool recordingWithEnableAlone = CoreDataOptions.EveryplayVideoRecordingActive;
        CoreDataOptions.EveryplayActive = true;

        Assert.True(CoreDataOptions.soundMusicActive && CoreDataOptions.soundEffectActive && CoreDataOptions.EveryplayEnable);
        Assert.Equal(1, PlayerPrefs.GetInt("SoundMusicActive"));
        Assert.Equal(1, PlayerPrefs.GetInt("SoundEffectActive"));
        Assert.Equal(1, PlayerPrefs.GetInt("EveryplayEnable"));
        // Setting EveryplayEnable and then EveryplayActive each raise the recording callback, so
        // "everyplay" appears twice.
        Assert.Equal(new[] { "music", "effect", "everyplay", "everyplay" }, raised);
        Assert.False(recordingWithEnableAlone);
        Assert.True(CoreDataOptions.EveryplayVideoRecordingActive);
    }
}
