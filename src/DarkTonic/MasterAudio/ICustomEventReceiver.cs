/*
 * Defines a receiver for named custom events that carry a world origin, can report its
 * subscriptions, can register itself and lists its event groups.
 */
using UnityEngine;
using System.Collections.Generic;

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
