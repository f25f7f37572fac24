/*
 * At scene start, keeps the screen awake, asks for 60 frames per second and adds one to the saved
 * launch count. It may then open the rating panel: after a half-second delay it hides every panel
 * in AllPanels and shows PanelRate. The banner ad request runs on every start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RateMeManager : MonoBehaviour
{
	public	GameObject[]	AllPanels;
	public	GameObject		PanelRate;
	public	GameObject		PanelAds;

	// Use this for initialization
	void Start ()
	{
		Screen.sleepTimeout 				= SleepTimeout.NeverSleep;
		Application.targetFrameRate 		= 60;

		int isRated					=	PlayerPrefs.GetInt(GameData.PREFS_IS_RATED, 0);
		int playedCnt				=	PlayerPrefs.GetInt(GameData.PREFS_PLAYED_CNT, 0);
		playedCnt++;
		PlayerPrefs.SetInt(GameData.PREFS_PLAYED_CNT, playedCnt);
		int r						=	UnityEngine.Random.Range(0, 10);
		
		// The rating panel opens only when the game is not yet rated and this is the fourth start
		// or later. r > 5 holds for 6 to 9, which is 4 of the 10 values.
		if(isRated == 0 && playedCnt > 3 && r > 5)
		{
			StartCoroutine(RatePopUp());
		}
		
		AdManagerScript.instance.ShowAdmobBannerAd();
	}

	IEnumerator RatePopUp()
	{
		yield return new WaitForSeconds(0.5f);
		foreach(GameObject offpanel in AllPanels)
		{
			offpanel.SetActive(false);
		}
		PanelRate.SetActive(true);
	}

	IEnumerator AdsPopUp()
	{
		yield return new WaitForSeconds(0.5f);
		foreach(GameObject offpanel in AllPanels)
		{
			offpanel.SetActive(false);
		}
		PanelAds.SetActive(true);
	}
}
