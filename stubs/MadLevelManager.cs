// Stand-in for Mad Level Manager, the asset-store level menu: loads scenes by name over the ordered
// list of level names that the host configures.
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace MadLevelManager {
	public static class MadLevel {
		public static List<string> levelNames = new List<string>();
		public static string currentLevelName;

		public static void LoadLevelByName (string levelName) {
			currentLevelName = levelName;
			SceneManager.LoadScene(levelName);
		}

		public static bool HasNext () {
			int i = levelNames.IndexOf(currentLevelName);
			return i >= 0 && i < levelNames.Count - 1;
		}

		public static void LoadNext () => LoadLevelByName(levelNames[levelNames.IndexOf(currentLevelName) + 1]);
	}
}
