// Stands in for the device's local notification service: it keeps what is scheduled, by id.
using System;
using System.Collections.Generic;

public static class AndroidLocalNotification
{
    public static readonly Dictionary<int, (TimeSpan Delay, string Title, string Message)> Scheduled = new Dictionary<int, (TimeSpan Delay, string Title, string Message)>();

    public static void SendNotification(int id, TimeSpan delay, string title, string message)
    {
        Scheduled[id] = (delay, title, message);
    }

    public static void CancelNotification(int id)
    {
        Scheduled.Remove(id);
    }
}
