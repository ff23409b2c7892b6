using System;

public static class TimerPresets
{
	/// <summary>
	/// When extra Christmas gifts appear.
	/// </summary>
	public static readonly DateTime[] notificationList =
	{
		new DateTime(DateTime.Now.Year, 12, 6, 10, 0, 0),
		new DateTime(DateTime.Now.Year, 12, 20, 10, 0, 0),
		new DateTime(DateTime.Now.Year, 12, 27, 10, 0, 0)
	};

	/// <summary>
	/// Seconds from the end of the daily challenge timer to the new challenge.
	/// </summary>
	public const double Restart_new_daily_notif = 3600;
}
