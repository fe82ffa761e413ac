using UnityEngine;
using System;
using System.Collections.Generic;

public static class CameraPathEvent<T> {
    // Notes:
    //     1. "T" is a placeholder for any arbitrary parameter type you may define for broadcasting events.
    //     2. "CameraPathEvent<T>" defines the parameter of "Callback<T>" as <T> (via "eventTable" defined at #3)
    //     3. "CameraPathEvent.eventTable" is a reference to "MessengerInternal.eventTable" 
    //        which in always defines "System.Delegate"

    static Dictionary<string, Delegate> eventTable = MessengerInternal.eventTable;

    // Adds a new listener for the given event type so that when the event type is invoked or broadcast, 
    // the handler calls with any params given.
    public static void AddListener(string eventType, Callback<T> handler) {
        MessengerInternal.OnListenerAdding(eventType, handler);
        // Reading eventTable[eventType] throws if the key is absent, so OnListenerAdding must run
        // first. The cast throws if the stored delegate is not a Callback<T>.
        eventTable[eventType] = (Callback<T>) eventTable[eventType] + handler;
    }

    // Removes the given listener from the given event type.
    // If that results in the given event type having no listeners left, the event type is removed from the
    // event system all together.
    public static void RemoveListener(string eventType, Callback<T> handler) {
        MessengerInternal.OnListenerRemoving(eventType, handler);
        // Removing the last handler leaves null here; OnListenerRemoved runs after the subtraction
        // so it sees the result.
        eventTable[eventType] = (Callback<T>) eventTable[eventType] - handler;
        MessengerInternal.OnListenerRemoved(eventType);
    }

    // Broadcasts the given event type with the given parameter (i.e., invokes the event with 
    // the provided parameters)
    public static void Broadcast(string eventType, T arg1) {
        Delegate d;
        // An event type with no entry is ignored without error.
        if (eventTable.TryGetValue(eventType, out d)) {
            Callback<T> callback = d as Callback<T>;

            // A stored null or a delegate of another signature both end at the throw below.
            if (callback != null) {
                callback(arg1);
            } else {
                throw MessengerInternal.CreateBroadcastSignatureException(eventType);
            }
        }
    }
}
