/*
 * On click, opens the rating page for the saved platform (Android when none was saved), records
 * the game as rated and swaps panels.
 */
using UnityEngine;

public class RateYesButton : MonoBehaviour {
	private int platformId;

	public GameObject CurrentPanel;
	public GameObject OnPanel;

	// Use this for initialization
	void Start () {
		platformId 				= PlayerPrefs.GetInt(GameData.PREFS_CUR_PLATFORM, GameData.PLATFORM_ANDROID);
	}

	void OnClick () {
		if (platformId == GameData.PLATFORM_ANDROID)
		{			
			Application.OpenURL(GameData.androidRatingURL);
		}
		else if (platformId == GameData.PLATFORM_IOS)
		{
			Application.OpenURL(GameData.iOSRatingURL);
		}
		else if (platformId == GameData.PLATFORM_WP8)
		{				
			Application.OpenURL(GameData.wp8RatingURL);
		}
		// An unknown platform opens no page but is still marked rated.
		PlayerPrefs.SetInt(GameData.PREFS_IS_RATED, 1);
		CurrentPanel.SetActive(false);
		OnPanel.SetActive(true);
	}
}
