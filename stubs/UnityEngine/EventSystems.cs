// Stand-in for the Unity engine's event system: the part of its API that src/test.cs and the
// example call, written from those callers. It is not the engine.
using System;
using System.Linq;

namespace UnityEngine.EventSystems {

	public class EventSystem {
		public static EventSystem current { get; } = new EventSystem ();
	}

	public class PointerEventData {
		public PointerEventData(EventSystem eventSystem) {
		}
	}

	public interface IEventSystemHandler {
	}

	public interface IPointerDownHandler : IEventSystemHandler {
		void OnPointerDown(PointerEventData eventData);
	}

	public static class ExecuteEvents {
		public static Action<IPointerDownHandler, PointerEventData> pointerDownHandler { get; } = (handler, eventData) => handler.OnPointerDown (eventData);

		// Calls the function on each component of the target that is such a handler.
		public static void Execute<T>(GameObject target, PointerEventData eventData, Action<T, PointerEventData> function) where T : IEventSystemHandler {
			foreach (T handler in target.components.OfType<T> ().ToArray ())
				function (handler, eventData);
		}
	}
}
