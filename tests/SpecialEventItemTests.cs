/*
 * Checks a special event's loot hunt: each found cell is saved once in PlayerPrefs, and reaching
 * the loot goal gives the gift exactly once and marks the event completed. It also checks the
 * completion callback and how the timer button fills and opens the information splash. A subclass
 * raises the goal to two loots and counts gift calls.
 */
using System;
using TORVATIA;
using TORVATIA.DataItem;
using TORVATIA.UI;
using UnityEngine;
using Xunit;

public class SpecialEventItemTests
{
    /// <summary>
    /// Needs two loots instead of the base goal and counts every call to giveEventGift.
    /// </summary>
    class TwoLootEvent : SpecialEventItem
    {
        public int Gifts;
        public override int SpecialLootNeeded { get { return 2; } }
        protected override void giveEventGift() { Gifts++; base.giveEventGift(); }
    }

    public SpecialEventItemTests()
    {
        PlayerPrefs.DeleteAll();
    }

    static SpecialEventItem hunt(SpecialEventItem item)
    {
        // Starts the "Hunt" event now, lasting seven days, with gift id 700.
        return item.init("Hunt", 1, DateTime.Now, DateTime.Now.AddDays(7)).AdvancedParameter(1, 2, 3, "Tree", new Gift(700));
    }

    [Fact]
    public void LootsAreSavedOncePerCellAndTheGoalGivesTheGift()
    {
        TwoLootEvent item = new TwoLootEvent();
        hunt(item);

        item.SetLootFounded(new Vector3(1.2f, 0, -0.5f));
        // Both positions land in the same cell, so the save holds one "2/0/0" entry and only one
        // loot counts.
        item.SetLootFounded(new Vector3(1.9f, 0, -0.9f));

        Assert.Equal(new[] { "2/0/0" }, PlayerPrefsX.GetStringArray("SpecialEvent_Hunt"));
        // A fresh item reports the cell as found, so found loots are read back from the saved
        // prefs.
        Assert.True(hunt(new TwoLootEvent()).LootWasFounded(new Vector3(2, 0, 0)));
        Assert.Equal(1, item.SpecialLootsFounded);
        Assert.Empty(PlayerPrefsX.GetStringArray("PurchasedEquipment"));

        item.SetLootFounded(new Vector3(5, 5, 5));

        Assert.Equal(2, item.SpecialLootsFounded);
        Assert.Equal(new[] { "700" }, PlayerPrefsX.GetStringArray("PurchasedEquipment"));
        Assert.Equal(new[] { "Hunt" }, PlayerPrefsX.GetStringArray("CompletedEvents"));
        // Completing the event empties its saved loot string.
        Assert.Equal("", PlayerPrefs.GetString("SpecialEvent_Hunt"));

        item.SetLootFounded(new Vector3(5, 5, 5));
        // Loots found after completion give no second gift.
        item.SetLootFounded(new Vector3(9, 9, 9));
        Assert.Equal(1, item.Gifts);
    }

    [Fact]
    public void TheBaseGoalIsMetByTheFirstLootAndSetEventCompletedCallsItsAction()
    {
        SpecialEventItem item = hunt(new SpecialEventItem());
        item.SetLootFounded(new Vector3(0, 0, 0));
        Assert.Equal(new[] { "700" }, PlayerPrefsX.GetStringArray("PurchasedEquipment"));

        SpecialEventItem completed = null;
        SpecialEventItem other = new SpecialEventItem().init("Other", 1, DateTime.Now, DateTime.Now).SetCompletedAction(done => completed = done);
        other.SetEventCompleted();

        Assert.Same(other, completed);
        // Completed names are appended in order across events.
        Assert.Equal(new[] { "Hunt", "Other" }, PlayerPrefsX.GetStringArray("CompletedEvents"));
    }

    [Fact]
    public void TheTimerButtonOpensTheInformationSplash()
    {
        // The splash controller and the info splash are built and wired before the click, because
        // the click opens the splash through them.
        SplashController splashes = new GameObject("SplashController").AddComponent<SplashController>();
        SplashSpecialEventInfo info = new GameObject("Info").AddComponent<SplashSpecialEventInfo>();
        info.textHead = new GameObject("Head").AddComponent<ShadowTextMesh>();
        info.textAnnotation = new GameObject("Annotation").AddComponent<ShadowTextMesh>();
        splashes.splashSpecialEventInfo = info;
        SpecialEventItem item = hunt(new SpecialEventItem()).SetInformationWnd(new SpecialEventItem.InformationWindow("Head", "Find the gifts", 7));

        item.OnSpecialEventTimerButtonClick(item);

        // The click opens only the info splash and copies the window's head, annotation and sprite
        // id 7 into it.
        Assert.Equal(new[] { SplashController.SplashNames.SplashSpecialEventInfo }, splashes.OpenedSplashes);
        Assert.True(info.gameObject.activeSelf);
        Assert.Same(item, info.Item);
        Assert.Equal(7, info.BackgroundSpriteID);
        Assert.Equal("Head", info.textHead.Text);
        Assert.Equal("Find the gifts", info.textAnnotation.Text);
    }
}
