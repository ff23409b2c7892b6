/*
 * Checks how the notification manager schedules, keeps and cancels local reminders, using a fake
 * Android scheduler that records each reminder under the integer MD5 hash of its id. The tests
 * call the manager's public methods and read the results from two places: the scheduler's
 * dictionary through the `scheduled` helper, and the manager's kept id list. The last two tests
 * drive `UpdateLocalNotifications` from game state, such as spins, alarms and events. They also
 * show that the spin reminder waits until NTP has started.
 */
using System;
using System.Linq;
using TORVATIA;
using TORVATIA.DataItem;
using TORVATIA.MiniGame;
using TORVATIA.SDK;
using UnityEngine;
using Xunit;

public class NotificationManagerTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so clearing saved prefs and the fake schedule here
    /// makes each test start with no kept ids and nothing scheduled.
    /// </summary>
    public NotificationManagerTests()
    {
        PlayerPrefs.DeleteAll();
        AndroidLocalNotification.Scheduled.Clear();
    }

    /// <summary>
    /// Gets the delay, title and message stored under the id's MD5 integer, which is the key the
    /// manager uses when it schedules.
    /// </summary>
    static (TimeSpan Delay, string Title, string Message) scheduled(string id)
    {
        return AndroidLocalNotification.Scheduled[CryptUtility.Md5IntByString(id)];
    }

    [Fact]
    public void SetOnesNotificationSchedulesUnderTheIdsHashAndKeepsTheIdOnce()
    {
        NotificationManager.SetOnesNotification("Gift", "first", 60);
        // A second call with the same id replaces the first one. The hash slot keeps the later 30
        // s delay and text, the title comes from Application.productName, and the kept list gets
        // no duplicate.
        NotificationManager.SetOnesNotification("Gift", "second", 30);

        Assert.Equal((TimeSpan.FromSeconds(30), Application.productName, "second"), scheduled("Gift"));
        Assert.Single(AndroidLocalNotification.Scheduled);
        Assert.Equal(new[] { "Gift" }, NotificationManager.GetAllReceivedNotifiactionID());
    }

    [Fact]
    public void CancelDropsAKeptIdAndLeavesAnUnkeptOneScheduled()
    {
        NotificationManager.SetOnesNotification("Kept", "text", 60);
        // Scheduled straight through the platform call, so "Unkept" never enters the manager's
        // kept list.
        AndroidLocalNotification.SendNotification(CryptUtility.Md5IntByString("Unkept"), TimeSpan.FromSeconds(60), "title", "text");

        NotificationManager.CancelNotificationBuId("Kept");
        NotificationManager.CancelNotificationBuId("Unkept");

        // Cancelling acts only on kept ids, so "Unkept" stays scheduled.
        Assert.Equal(new[] { CryptUtility.Md5IntByString("Unkept") }, AndroidLocalNotification.Scheduled.Keys);
        Assert.Empty(NotificationManager.GetAllReceivedNotifiactionID());
    }

    [Fact]
    public void ClearCancelsAndDropsEveryNonEmptyKeptId()
    {
        NotificationManager.SetOnesNotification("A", "text", 60);
        NotificationManager.SetOnesNotification("", "text", 60);
        NotificationManager.SetOnesNotification("B", "text", 60);

        NotificationManager.ClearReceivedLocalNotifications();

        // Clearing skips the empty id, so its reminder and its kept entry both survive.
        Assert.Equal(new[] { CryptUtility.Md5IntByString("") }, AndroidLocalNotification.Scheduled.Keys);
        Assert.Equal(new[] { "" }, NotificationManager.GetAllReceivedNotifiactionID());
    }

    [Fact]
    public void UpdateLocalNotificationsSchedulesEveryReminderAndWaitsForNetworkTime()
    {
        NTP ntp = new GameObject("NTP").AddComponent<NTP>();
        CoreData.SpinsAvailable = 0;
        SpinTime.SetNextSpinTime(DateTime.Now.AddHours(1));
        GlobalTimeCounter.SetAlarm("DailyChallengeTimer", 100);
        GlobalTimeCounter.SetAlarm("MoonChallengeTimer", 200);
        // Of these three events, only the one that starts in the future and has a text should
        // produce a reminder.
        CoreDataShop.SpecialEvents.Add(new SpecialEventItem().init("Tomorrow", 1, DateTime.Now.AddDays(1), DateTime.Now.AddDays(2), TextPresets.Double_coins_today));
        CoreDataShop.SpecialEvents.Add(new SpecialEventItem().init("Yesterday", 1, DateTime.Now.AddDays(-1), DateTime.Now.AddDays(2), TextPresets.Double_coins_today));
        CoreDataShop.SpecialEvents.Add(new SpecialEventItem().init("Silent", 1, DateTime.Now.AddDays(1), DateTime.Now.AddDays(2)));
        DateTime now = DateTime.Now;
        // Game event reminders also cover the coming day. That is today before 10 o'clock and
        // tomorrow after it, so 11:00 on the 5th gives day 6.
        int comingDay = (now.Hour < 10 ? now : now.AddDays(1)).Day;

        NotificationManager.UpdateLocalNotifications();

        string[] ids = NotificationManager.GetAllReceivedNotifiactionID();
        // One DoubleTokens reminder for each notificationList time still ahead, numbered from 0.
        int ahead = TimerPresets.notificationList.Count(time => time > now);
        Assert.Equal(Enumerable.Range(0, ahead).Select(i => "DoubleTokens" + i), ids.Where(id => id.StartsWith("DoubleTokens")));
        Assert.All(ids.Where(id => id.StartsWith("DoubleTokens")), id => Assert.Equal(TextPresets.Get(TextPresets.Additional_lost_christmas_gifts_appeared), scheduled(id).Message));
        var gameEvents = GameEventsData.GetNextGameEvents(2).Select(gameEvent => gameEvent.DayActivated).Append(comingDay).Where(GameEventsData.AllGameEventNotifications.ContainsKey);
        Assert.Equal(gameEvents.Select(day => "GameEvent_" + day).Distinct().OrderBy(id => id), ids.Where(id => id.StartsWith("GameEvent_")).OrderBy(id => id));
        Assert.Equal(TextPresets.Get(TextPresets.Double_coins_today), scheduled("GameSpecialEvent_Tomorrow").Message);
        Assert.DoesNotContain("GameSpecialEvent_Yesterday", ids);
        Assert.DoesNotContain("GameSpecialEvent_Silent", ids);
        // With the daily alarm at 100 s, the expected delay is one hour more, 3700 s, with ten
        // seconds of slack. The moon reminder uses its 200 s alarm as it is.
        Assert.InRange(scheduled("DailyChallengeTimer").Delay.TotalSeconds, 3690, 3700);
        Assert.InRange(scheduled("MoonChallengeTimer").Delay.TotalSeconds, 190, 200);
        // The spin reminder is held back until network time is ready.
        Assert.DoesNotContain("SpinsRemains", ids);

        ntp.gameObject.SendMessage("Start");

        // About 3600 s, because the next spin was set one hour ahead.
        Assert.InRange(scheduled("SpinsRemains").Delay.TotalSeconds, 3590, 3600);
        // Removes the three events added above, starting at index 1.
        CoreDataShop.SpecialEvents.RemoveRange(1, 3);
    }

    [Fact]
    public void UpdateLocalNotificationsCancelsRemindersThatHaveNoTime()
    {
        // NTP is started first, so the spin reminder is not held back waiting for network time.
        new GameObject("NTP").AddComponent<NTP>().gameObject.SendMessage("Start");
        NotificationManager.SetOnesNotification("SpinsRemains", "old", 60);
        NotificationManager.SetOnesNotification("MoonChallengeTimer", "old", 60);
        CoreData.SpinsAvailable = MiniGames.MaxCountOfSpins;
        SpinTime.SetNextSpinTime(DateTime.Now.AddHours(1));

        // With spins at the maximum, and then with no next spin time, the update cancels the old
        // spin reminder. The moon and daily reminders have no alarm here, so they end up absent as
        // well.
        NotificationManager.UpdateLocalNotifications();
        CoreData.SpinsAvailable = 0;
        SpinTime.SetNextSpinTime(null);
        NotificationManager.UpdateLocalNotifications();

        string[] ids = NotificationManager.GetAllReceivedNotifiactionID();
        Assert.DoesNotContain("SpinsRemains", ids);
        Assert.DoesNotContain("MoonChallengeTimer", ids);
        Assert.DoesNotContain("DailyChallengeTimer", ids);
    }
}
