/*
 * Stand-in for the Android notification plug-in's Assets.SimpleAndroidNotifications.NotificationManager:
 * scheduled notifications are kept in a list, built from the project's own NotificationParams, and
 * printed; CancelAll empties the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public static class NotificationManager
    {
        public static readonly List<NotificationParams> Scheduled = new List<NotificationParams>();

        public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon = NotificationIcon.Bell)
        {
            var p = new NotificationParams
            {
                Id = Scheduled.Count + 1, Delay = delay, Title = title, Message = message, Ticker = message,
                SmallIcon = smallIcon, SmallIconColor = smallIconColor, LargeIcon = "app_icon"
            };
            Scheduled.Add(p);
            Console.WriteLine("Notification " + p.Id + " in " + delay.TotalDays + " days:" + title + ": " + message);
            return p.Id;
        }

        public static void CancelAll()
        {
            Scheduled.Clear();
            Console.WriteLine("Notifications cancelled");
        }
    }
}
