// Stand-in for the Melravan ads, sign-in and local-notification SDK: no ad network, account or device behind it,
// it prints what it is asked to do and keeps the notifications, remote parameters and tracked events it is given.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameAppStore.N
{
}

namespace IosNtfSent.N
{
}

namespace MelravanAds.N
{
    public class TelbeTo : MonoBehaviour
    {
        // Called by the SDK when the player clicks an ad, and when the remote parameters have arrived.
        public Action onADWasClicked;
        public Action onGetRemoteParamsCompleted;

        public List<string> LocalNotifications = new List<string>();
        public Dictionary<string, string> RemoteParams = new Dictionary<string, string>();
        public List<string> TrackedEvents = new List<string>();

        protected virtual void Awake()
        {
        }

        public void Login()
        {
            Console.WriteLine("Logged in");
        }

        public void RegisterLocalNotification()
        {
            Console.WriteLine("Registered for local notifications");
        }

        public void AddCommonLocalNotifications(string nextDay, string thirdDay, string fourthDay)
        {
            foreach (string text in new string[] { nextDay, thirdDay, fourthDay })
            {
                Console.WriteLine("Local notification: " + text);
                LocalNotifications.Add(text);
            }
        }

        public void ClearAllLocalNotifications()
        {
            LocalNotifications.Clear();
        }

        public string GetRemoteParam(string key)
        {
            string value;
            return RemoteParams.TryGetValue(key, out value) ? value : null;
        }

        public void TrackEvent(string eventName)
        {
            Console.WriteLine("Tracked event " + eventName);
            TrackedEvents.Add(eventName);
        }
    }

    public class SampleSound2D
    {
        public class AudioInfo
        {
            public string ClipPath;
            public float Delay;
            public float Volume;
            public bool IsLoop;
        }

        public delegate AudioInfo EventKey2AudioInfo(params object[] keys);
        public delegate AudioInfo EventKey2AudioInfoNoParam(string key);

        public static EventKey2AudioInfo OnKey2Audio;
        public static EventKey2AudioInfoNoParam OnKey2AudioNoParam;
    }
}
