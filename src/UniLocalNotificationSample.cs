/*
 * Cancels every pending Android notification on Awake, then schedules 100 reminders, each 259200
 * seconds (three days) after the previous one, so the last fires 300 days out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.SimpleAndroidNotifications;

public class UniLocalNotificationSample : MonoBehaviour
{
    private void Awake()
    {
        NotificationManager.CancelAll();
        StartCoroutine(ScheduleNormal());
    }

    private IEnumerator ScheduleNormal()
    {
        int timeDelay = 0;
        for (int i = 1; i <= 100; i++)
        {
            timeDelay = timeDelay + 259200;
            NotificationManager.SendWithAppIcon(System.TimeSpan.FromSeconds(timeDelay), " " + Application.productName, "It's been so long since you have played " + Application.productName + " Tap here to play now ", new Color(0, 0.6f, 1), NotificationIcon.Event);
            // Waits for the end of each frame, so one reminder is scheduled per frame.
            yield return new WaitForEndOfFrame();
        }
    }
}
