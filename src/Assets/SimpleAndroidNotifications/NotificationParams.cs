/*
 * Plain data holder for one scheduled Android notification: an id, a delay from scheduling, texts,
 * the small icon and its colour, and switches for sound, vibration and light.
 */
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public class NotificationParams
    {
        public int Id;

        // delay between schedule request and notification-shows.
        public System.TimeSpan Delay;

        // title displayed in expanding notification-plane or in notification icons row
        public string Title;

        // message displayed in expanding notification-plane or in notification icons row
        public string Message;

        // ticket displayed in notification icons row when notification appears
        public string Ticker;

        /// <summary>
        /// One of the NotificationIcon values.
        /// </summary>
        public NotificationIcon SmallIcon;

        // Color of default small icon, allows to differentiate notifications generated from different apps.
        public Color SmallIconColor;

        public string LargeIcon; 

        /// <summary>
        /// These three default to true, so a caller must set them to false to turn the effect off.
        /// </summary>
        public bool Sound = true;  // enables sound playback
        public bool Vibrate = true; // enables device vibration
        public bool Light = true; // enables notification led lighting
    }
}
