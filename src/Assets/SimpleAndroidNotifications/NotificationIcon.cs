/*
 * Chooses one of six built-in small icons for NotificationParams.SmallIcon.
 */
namespace Assets.SimpleAndroidNotifications
{
    public enum NotificationIcon
    {
        Bell, // android.R.drawable.ic_popup_reminder
        Clock, // android.R.drawable.ic_lock_idle_alarm
        Event, // android.R.drawable.ic_menu_my_calendar
        Heart, // android.R.drawable.star_big_off
        Message, // android.R.sym_action_email
        Star // android.R.drawable.star_big_on
    }
}
