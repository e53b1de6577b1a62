/*
 * Stand-in for the Firebase SDK (Firebase, Firebase.Extensions and Firebase.Analytics): the
 * dependency check answers Available from a worker thread, as the real check does;
 * ContinueWithOnMainThread runs its continuation in the engine's next frame once the task is done;
 * analytics calls are printed.
 */
using System;
using System.Threading.Tasks;

namespace Firebase
{
    public enum DependencyStatus { Available, UnavailableDisabled, UnavailableInvalid, UnavailableMissing, UnavailablePermission, UnavailableUpdaterequired, UnavailableUpdating, UnavailableOther }

    public class FirebaseApp
    {
        public static Task<DependencyStatus> CheckAndFixDependenciesAsync() => Task.Run(() => DependencyStatus.Available);
    }
}

namespace Firebase.Extensions
{
    public static class TaskExtension
    {
        public static void ContinueWithOnMainThread<T>(this Task<T> task, Action<Task<T>> continuation)
            => UnityEngine.Engine.continuations.Add((task, () => continuation(task)));
    }
}

namespace Firebase.Analytics
{
    public static class FirebaseAnalytics
    {
        public static void SetUserProperty(string name, string property) => Console.WriteLine("Analytics user property: " + name + " = " + property);
        public static void LogEvent(string name, string parameterName, int parameterValue)
            => Console.WriteLine("Analytics event: " + name + " " + parameterName + "=" + parameterValue);
    }
}
