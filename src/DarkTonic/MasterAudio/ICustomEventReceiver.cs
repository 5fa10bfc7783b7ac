/*
 * Contract for objects that receive named custom events with an origin point, report their
 * subscriptions, register or unregister themselves, and list their event groups.
 */
using UnityEngine;
using System.Collections.Generic;
using DarkTonic.MasterAudio;

namespace DarkTonic.MasterAudio {
    public interface ICustomEventReceiver {
        void CheckForIllegalCustomEvents();
        void ReceiveEvent(string customEventName, Vector3 originPoint);
        bool SubscribesToEvent(string customEventName);
        void RegisterReceiver();
        void UnregisterReceiver();
        IList<AudioEventGroup> GetAllEvents();
    }
}
