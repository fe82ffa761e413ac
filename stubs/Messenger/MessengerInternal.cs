// Stand-in for the messenger package behind CameraPathEvent: the shared event table, its checks and its exceptions.
using System;
using System.Collections.Generic;

public delegate void Callback<T> (T arg1);

public static class MessengerInternal {
	public static Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate> ();

	/// <summary>
	/// This stub only adds the key; the messenger it imitates also throws a ListenerException when
	/// the event already has listeners of another delegate type.
	/// </summary>
	public static void OnListenerAdding (string eventType, Delegate listenerBeingAdded) {
		if (!eventTable.ContainsKey (eventType)) {
			eventTable.Add (eventType, null);
		}
	}

	public static void OnListenerRemoving (string eventType, Delegate listenerBeingRemoved) {
		Delegate d;
		if (!eventTable.TryGetValue (eventType, out d) || d == null) {
			throw new ListenerException (string.Format ("Cannot remove a listener of \"{0}\": it has none.", eventType));
		}
		if (d.GetType () != listenerBeingRemoved.GetType ()) {
			throw new ListenerException (string.Format ("Cannot remove a listener of \"{0}\": its listeners are {1}, not {2}.", eventType, d.GetType ().Name, listenerBeingRemoved.GetType ().Name));
		}
	}

	public static void OnListenerRemoved (string eventType) {
		if (eventTable[eventType] == null) {
			eventTable.Remove (eventType);
		}
	}

	public static BroadcastException CreateBroadcastSignatureException (string eventType) {
		return new BroadcastException (string.Format ("Broadcast of \"{0}\" does not match the signature of its listeners.", eventType));
	}
}

public class BroadcastException : Exception {
	public BroadcastException (string message) : base (message) {
	}
}

public class ListenerException : Exception {
	public ListenerException (string message) : base (message) {
	}
}
