/*
 * Holds the shared constants that other scripts read: PlayerPrefs key names for saved progress and
 * settings, achievement id strings, numeric ids for control schemes, platforms, race types and
 * fail codes, rating links and reward amounts. Every member is a public static field with an
 * initializer, so any script can read it without an instance of this component. Because none is
 * readonly, code can reassign them at runtime. In the code shown, GarageManager, RateMeManager and
 * SelectControlButton read their PlayerPrefs keys from here.
 */
using UnityEngine;

public class GameData : MonoBehaviour
{
	/// <summary>
	/// The key strings name data already saved on players' devices, so changing one makes earlier
	/// saves under the old name unreachable.
	/// </summary>
	public static 	string		PREFS_IS_FIRST_TIME			=	"PREFS_IS_FIRST_TIME";
	public static 	string		PREFS_TOTAL_COINS			=	"PREFS_TOTAL_COINS";
	public static 	string		PREFS_COINS_EARNED			=	"PREFS_COINS_EARNED";
	public static 	string		PREFS_MUSIC_STATE			=	"PREFS_MUSIC_STATE";
	public static 	string		PREFS_SOUND_STATE			=	"PREFS_SOUND_STATE";
	public static	string		PREFS_PLAYER_CONTROL		=	"PREFS_PLAYER_CONTROL";
	public static	string		PREFS_LAST_USED_VEH			=	"PREFS_LAST_USED_VEH";
	public static	string		PREFS_LAST_USED_COLOR		=	"PREFS_LAST_USED_COLOR";
	public static	string		PREFS_CUR_SEL_VEH			=	"PREFS_CUR_SEL_VEH";
	public static	string		PREFS_CUR_SEL_COL			=	"PREFS_CUR_SEL_COL";
	public static	string		PREFS_IS_RATED				=	"PREFS_IS_RATED";
	public static	string		PREFS_IS_LIKED				=	"PREFS_IS_LIKED";
	public static	string		PREFS_PLAY_CNT				=	"PREFS_PLAY_CNT";
	/// <summary>
	/// These vehicle keys hold PlayerPrefsX arrays with one slot per vehicle, where a vehicle id of
	/// 1 maps to slot 0. GarageManager.LoadVehData seeds them.
	/// </summary>
	public static	string		PREFS_VEH_UNLOCKEDSTATUS	=	"PREFS_VEH_UNLOCKEDSTATUS";
	public static	string		PREFS_VEH_SPEED				=	"PREFS_VEH_SPEED";
	public static	string		PREFS_VEH_HANDLING			=	"PREFS_VEH_HANDLING";
	public static	string		PREFS_VEH_BRAKE				=	"PREFS_VEH_BRAKE";
	public static	string		PREFS_VEH_COLOR				=	"PREFS_VEH_COLOR";
	public static	string		PREFS_CUR_SEL_COL_ID		=	"PREFS_CUR_SEL_COL_ID";
	public static	string		PREFS_CUR_PLATFORM			=	"PREFS_CUR_PLATFORM";
	public static	string		PREFS_CUR_ENVI				=	"PREFS_CUR_ENVI";
	public static	string		PREFS_ENVI1_ISUNLOCKED		=	"PREFS_ENVI1_ISUNLOCKED";
	public static	string		PREFS_ENVI2_ISUNLOCKED		=	"PREFS_ENVI2_ISUNLOCKED";
	public static	string		PREFS_IS_ADS_REMOVED			=	"PREFS_IS_ADS_REMOVED";
	public static	string		PREFS_HISCORE				=	"PREFS_HISCORE";
	public static	string		PREFS_HIKILLS				=	"PREFS_HIKILLS";
	public static	string		PREFS_PLAYED_CNT			=	"PREFS_PLAYED_CNT";
	public static	string		PREFS_ACH1					=	"PREFS_ACH1";
	public static	string		PREFS_ACH2					=	"PREFS_ACH2";
	public static	string		PREFS_ACH3					=	"PREFS_ACH3";
	public static	string		PREFS_ACH4					=	"PREFS_ACH4";
	public static	string		PREFS_ACH5					=	"PREFS_ACH5";
	public static	string		PREFS_ACH6					=	"PREFS_ACH6";
	public static	string		PREFS_ACH7					=	"PREFS_ACH7";
	public static	string		PREFS_ACH8					=	"PREFS_ACH8";
	public static	string		PREFS_ACH9					=	"PREFS_ACH9";
	public static	string		ACHIEVEMENT1_1CC			=	"YOUR_ACHIEVEMENT_ID_1";
	public static	string		ACHIEVEMENT2_2CC			=	"YOUR_ACHIEVEMENT_ID_2";
	public static	string		ACHIEVEMENT3_3CC			=	"YOUR_ACHIEVEMENT_ID_3";
	public static	string		ACHIEVEMENT4_4CC			=	"YOUR_ACHIEVEMENT_ID_4";
	public static	string		ACHIEVEMENT5_5CC			=	"YOUR_ACHIEVEMENT_ID_5";
	public static	string		ACHIEVEMENT6_6CC			=	"YOUR_ACHIEVEMENT_ID_6";
	public static	string		ACHIEVEMENT7_7CC			=	"YOUR_ACHIEVEMENT_ID_7";
	public static	string		ACHIEVEMENT8_8CC			=	"YOUR_ACHIEVEMENT_ID_8";
	public static	string		ACHIEVEMENT9_9CC			=	"YOUR_ACHIEVEMENT_ID_9";
	/// <summary>
	/// These ids (tilt 1, touch 2) differ from CTRL_TILT and CTRL_TOUCH below (3 and 2).
	/// SelectControlButton saves and compares PREFS_GAME_CONTROL against the CTRL_ values.
	/// </summary>
	public static	int			TILT_ID						=	1;
	public	static	int			TOUCH_ID					=	2;
	public static	int			PLATFORM_ANDROID			=	1;
	public static	int			PLATFORM_IOS				=	2;
	public static	int			PLATFORM_WP8				=	3;
	public	static	string		fbPageURL					=	string.Empty;
	public	static	string		androidRatingURL			=	"market://details?id=com.example.truckhilltransporter";
	public	static	string		iOSRatingURL				=	string.Empty;
	public	static	string		wp8RatingURL				=	string.Empty;
	public	static	string		proURL						=	"market://details?id=com.example.truckhilltransporterpro";
	public	static	string		PREFS_SELECTED_AVATAR		=	"PREFS_SELECTED_AVATAR";
	public	static	string		PREFS_IS_AVATAR_SELECTED	=	"PREFS_IS_AVATAR_SELECTED";
	public	static	string		PREFS_IS_LINDA_DONE			=	"PREFS_IS_LINDA_DONE";
	/// <summary>
	/// This is a 0/1 flag that GarageManager.Start sets after seeding the per-vehicle arrays, so
	/// seeding happens only once.
	/// </summary>
	public	static	string		PREFS_IS_GARAGE_DONE		=	"PREFS_IS_GARAGE_DONE";
	public	static	string		PREFS_GAME_CONTROL			=	"PREFS_GAME_CONTROL";

	/// <summary>
	/// CTRL_TILT is the value assumed when nothing has been saved under PREFS_GAME_CONTROL.
	/// </summary>
	public	static	int			CTRL_TILT					=	3;
	public	static	int			CTRL_TOUCH					=	2;

	public	static	int			TWIN_JAY_ID					=	1;
	public	static	int			TWIN_KAY_ID					=	2;
	public	static	int			RACE_TYPE_ENDLESS			=	1;
	public	static	int			RACE_TYPE_TIME				=	2;

	/// <summary>
	/// This value is in seconds, so 90 is a minute and a half.
	/// </summary>
	public	static	int			TIME_RACE_SECS				=	90;
	public	static	int			REWARD_FOR_RATING			=	100;
	public	static	int			REWARD_FOR_LIKING			=	100;
	public	static	int			FAILCODE_ACCIDENT			=	1;
	public	static	int			FAILCODE_BRO_WON			=	2;
	public	static	int			FAILCODE_I_WON				=	3;

    /// <summary>
    /// The overtake bonuses grow in three steps: 10, 15, 25.
    /// </summary>
    public static int OVERTAKE_BONUS_1 = 10;
    public static int OVERTAKE_BONUS_2 = 15;
    public static int OVERTAKE_BONUS_3 = 25;
}
