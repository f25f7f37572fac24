using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/JOBS.md, through the example's scenes and commands.
public class JobTests {
	// A new prefs file with these ints, a seed for Random, then the start: Splash, then MainMenu.
	static void Start (int seed = 0, params (string key, int value)[] prefs) {
		PlayerPrefs.path = Path.GetTempFileName();
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		UnityEngine.Random.InitState(seed);
		Debug.lines.Clear();
		Game.Start();
	}

	static void Run (params string[] lines) {
		foreach (string line in lines) Game.Run(line);
	}

	static GameObject Find (string name) => Host.objects.First(g => g.name == name);

	[Fact]
	public void MenuStartCountsAndAsksForTheBanner () {
		Start();
		Assert.Equal(1, PlayerPrefs.GetInt(GameData.PREFS_PLAYED_CNT));
		Assert.Contains("AdMob LoadBannerAd SMART BOTTOM", Debug.lines);
	}
}
