// Stand-in for the local-notification plugin: it accepts the calls and logs what was scheduled.
using UnityEngine;

public static class UniLocalNotification
{
    public static void Initialize() => Debug.Log("Local notifications initialised");
    public static void Register(int delaySeconds, string message, string title) =>
        Debug.Log("Local notification scheduled in " + delaySeconds + " s: " + title + " - " + message);
    public static void CancelAll() => Debug.Log("Local notifications cancelled");
}
