/*
 * Schedules and cancels Android local notifications by string ID. Each ID is hashed to an int with
 * CryptUtility.Md5IntByString, and the string is saved in the PlayerPrefs array "NotificationIds"
 * so later cancels can find it. UpdateLocalNotifications schedules the reminders, each as a delay
 * in seconds from now: timer presets, the next 10:00 day-of-month game event, upcoming game
 * events, special events, the daily challenge timer and free roulette spins. The roulette reminder
 * needs NTP time, so when NTP is not ready it waits for one DateChanged event.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

using TORVATIA;
using TORVATIA.SDK;

using TORVATIA.MiniGame;


namespace TORVATIA.SDK
{ 
	public class NotificationManager {
	
		public NotificationManager(){}

		static void userNotificationCheckSetting()
		{
		
		}	
	
		public static void SetOnesNotification(string objectSenderID, string text, double alertTime)
		{
			string[] ids = PlayerPrefsX.GetStringArray("NotificationIds");

			// only android
			AndroidLocalNotification.SendNotification(CryptUtility.Md5IntByString(objectSenderID), TimeSpan.FromSeconds(alertTime), Application.productName, text);
			Debug.Log("TORVATIA NotificationManager Add android notification "+objectSenderID+" text: "+text+"alertTime"+(int)alertTime+";");

			// The ID is saved once, so scheduling the same ID again sends another notification
			// with the same int ID but adds no duplicate entry.
			if(!ids.Contains(objectSenderID))
			{
				List<string> notificationsIDs = ids.ToList<string>();
				
				notificationsIDs.Add(objectSenderID);
				ids = notificationsIDs.ToArray();
				PlayerPrefsX.SetStringArray("NotificationIds", ids);
			}
		}	
	
		public static void CancelNotificationBuId(string objectSenderID)
		{
			string[] ids = PlayerPrefsX.GetStringArray("NotificationIds");
			
			List<string> notificationsIDs = ids.ToList<string>();
			
			// Only saved IDs are cancelled with the OS. An ID never scheduled through
			// SetOnesNotification is just logged.
			if(ids.Contains(objectSenderID)) {
				AndroidLocalNotification.CancelNotification(CryptUtility.Md5IntByString(objectSenderID));
				notificationsIDs.Remove(objectSenderID);
				
				PlayerPrefsX.SetStringArray("NotificationIds", notificationsIDs.ToArray());
				Debug.Log("TORVATIA NotificationManager CancelAndroidLocalNotification "+objectSenderID+";");
			} else {
				Debug.Log("TORVATIA NotificationManager AndroidLocalNotification not cancelled and not exist"+objectSenderID+";");
			}
		}

		public static string[] GetAllReceivedNotifiactionID()
		{
			return PlayerPrefsX.GetStringArray("NotificationIds");
		}

		public static void ClearReceivedLocalNotifications()
		{			
			string[] allNotificationsIDs = PlayerPrefsX.GetStringArray("NotificationIds");

			// Removals go to a separate list, so the array being looped over is never modified.
			// Empty IDs are skipped and stay in the saved array.
			List<string> notificationsIDs = allNotificationsIDs.ToList<string>();

			foreach (string objectSenderID in allNotificationsIDs) {
				if(!string.IsNullOrEmpty(objectSenderID) ) {
					AndroidLocalNotification.CancelNotification(CryptUtility.Md5IntByString(objectSenderID));
					notificationsIDs.Remove(objectSenderID);
					Debug.Log("TORVATIA NotificationManager CancelAndroidLocalNotification "+objectSenderID+";");
					AndroidLocalNotification.CancelNotification(CryptUtility.Md5IntByString(objectSenderID));
				}
			}

			PlayerPrefsX.SetStringArray("NotificationIds", notificationsIDs.ToArray());
			Debug.Log("TORVATIA NotificationManager AllAndroidLocalNotification cleared!;");			
		}

		public static void UpdateLocalNotifications()
		{
			CoreData.GameModes.Moon.ChallengeData.UpdateNotifiaction();
			
			DateTime nowTime = DateTime.Now;

			// The counter only advances for future times. If the first of three preset times is
			// past, the other two become DoubleTokens0 and DoubleTokens1.
			int i = 0;
			foreach (DateTime notificationTime in TimerPresets.notificationList) {
				if (nowTime < notificationTime){
					double notifTime = Math.Abs((notificationTime- nowTime).TotalSeconds);
				
					Debug.Log("TORVATIA NotificationManager UpdateLocalNotifications: notificationTime "+notificationTime+" now "+nowTime+" notifTime "+notifTime);
					NotificationManager.SetOnesNotification("DoubleTokens" + i, 
					                                        TextPresets.Get(TextPresets.Additional_lost_christmas_gifts_appeared),
					                                        notifTime);
					i++;
				}	
			}
			Debug.Log("TORVATIA NotificationManager start adding game event notifications");
		

			DateTime timeNow	= DateTime.Now;
			// Targets the next 10:00. At 11:30 on the 5th it becomes 10:00 on the 6th, and 6 is
			// the lookup key.
			DateTime dayEvent = new DateTime(timeNow.Year, timeNow.Month, timeNow.Day, 10, 0, 0);
			if (timeNow >= dayEvent)
				dayEvent = dayEvent.AddDays (1);
			if (GameEventsData.AllGameEventNotifications.ContainsKey (dayEvent.Day)) 
			{
				string text = TextPresets.Get(GameEventsData.AllGameEventNotifications[dayEvent.Day]);	
				double notifTime = Math.Abs((dayEvent - timeNow).TotalSeconds);
				// This and the loop below share the "GameEvent_" + day ID form, so a day found by
				// both is saved only once.
				SetOnesNotification("GameEvent_"+dayEvent.Day, text, notifTime);
			}

			List<TORVATIA.DataItem.GameEvent> nextGameEvents = GameEventsData.GetNextGameEvents(2);
			foreach (TORVATIA.DataItem.GameEvent gameEvent in nextGameEvents) {

				if (GameEventsData.AllGameEventNotifications.ContainsKey (gameEvent.DayActivated)) 
				{
					string text = TextPresets.Get(GameEventsData.AllGameEventNotifications[gameEvent.DayActivated]);
					// A day number smaller than today's is taken as next month, for example day 3
					// seen on the 20th. A day number the current month lacks becomes its last day.
					DateTime gameEventdate = new DateTime(timeNow.Year, timeNow.Month, Math.Min(gameEvent.DayActivated, DateTime.DaysInMonth(timeNow.Year, timeNow.Month)), 10, 0, 0);
					if (gameEvent.DayActivated < timeNow.Day)
						gameEventdate = gameEventdate.AddMonths(1);

					double notifTime = Math.Abs((gameEventdate - timeNow).TotalSeconds);
					SetOnesNotification("GameEvent_"+gameEvent.DayActivated, text, notifTime);
				}					
			}

			Debug.Log("TORVATIA NotificationManager start adding xmas notifiactions");
			foreach(TORVATIA.DataItem.SpecialEventItem specialEvent in CoreDataShop.SpecialEvents ){
				// Special events with an empty notification text get no reminder.
				if( specialEvent.NotificationText.Equals( string.Empty ) ) {
					continue;
				}
				// The reminder fires at 10:01 on the event's start day. If that moment has already
				// passed, the event is skipped.
				DateTime time = new DateTime(specialEvent.StartTime.Year, specialEvent.StartTime.Month, specialEvent.StartTime.Day, 10, 1, 0);
							
				if(timeNow < time){
					string text = TextPresets.Get(specialEvent.NotificationText);
					double notifTime = Math.Abs((time - timeNow).TotalSeconds);
					
					SetOnesNotification("GameSpecialEvent_"+specialEvent.EventName, text, notifTime);
				}	
			}
			
			if (GlobalTimeCounter.AlarmIsActive("DailyChallengeTimer"))
			{
				double timeSpan = GlobalTimeCounter.GetLeftTime("DailyChallengeTimer");
				// The delay is the time left on the timer plus the preset. With 3600 left and a
				// preset of 600, it fires after 4200 seconds.
				timeSpan += TimerPresets.Restart_new_daily_notif;
				SetOnesNotification("DailyChallengeTimer", TextPresets.Get(TextPresets.Daily_rover_challenge_awaiting_you), timeSpan);
			}
			

			if (NTP.IsOk)
			{
				rouletteSpinsNotifications();
			}
			else
			{
				// Scheduling waits until NTP reports a date, since the spin time is compared with
				// NTP time.
				NTP.Instance.DateChanged += rouletteSpinsNotifications_DateChanged;
			}
		}

		public static void InitRemoteNotification()
		{

		}

		public static void ClearApplicationBage()
		{
			return;
		}
		
		static void rouletteSpinsNotifications_DateChanged(DateTime now) {
			// Unsubscribing first makes the handler run once for each subscription.
			NTP.Instance.DateChanged -= rouletteSpinsNotifications_DateChanged;
			rouletteSpinsNotifications();
		}
		
		static void rouletteSpinsNotifications() {
			Debug.Log("(3dc939-28253a) TORVATIA NotificationManager start adding roulette spins notifiactions");

			// The old reminder is cancelled before any early return, so it is gone even when no
			// new one is scheduled.
			NotificationManager.CancelNotificationBuId("SpinsRemains");

			if (CoreData.SpinsAvailable >= MiniGames.MaxCountOfSpins) {
				Debug.Log("(3dc939-2a225c) SpinsAvailable >= MaxCountOfSpins");
				return;
			}
			DateTime? spinTime = SpinTime.GetNextSpinTime();
			if (!spinTime.HasValue) {
				Debug.Log("(3dc939-2a225c) spinTime has not value");
				return;
			}
			Debug.Log("(3dc939-2a225c) spinTime : " + spinTime);
			DateTime now;
			if (NTP.IsOk) {
				// Current time is NTP time shifted by PrevFreeSpinTimeOffset, matching the clock
				// that SpinTime uses.
				now = NTP.Instance.DateNow + SpinTime.PrevFreeSpinTimeOffset;
			} else {
				return;
			}
			TimeSpan nextSpinTimeSpan = spinTime.Value - now;
			Debug.Log("(3dc939-61ec09) nextSpinTimeSpan : " + nextSpinTimeSpan);
			// A next spin time already past gives an immediate reminder.
			double timeLeftSeconds = Math.Max(0, nextSpinTimeSpan.TotalSeconds);

			SetOnesNotification("SpinsRemains", TextPresets.Get(TextPresets.Free_roulette_spin_is_available), timeLeftSeconds);
		}

	}
}
