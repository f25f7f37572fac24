// Stand-in for the Facebook SDK, a sign-in service, not rebuilt: Init completes at once and calls
// back; ActivateApp prints.
using System;
using UnityEngine;

namespace Facebook.Unity {
	public static class FB {
		public static bool IsInitialized { get; private set; }

		public static void Init (Action onInitComplete, Action<bool> onHideUnity) {
			Debug.Log("FB Init");
			IsInitialized = true;
			onInitComplete();
		}

		public static void ActivateApp () => Debug.Log("FB ActivateApp");
	}
}
