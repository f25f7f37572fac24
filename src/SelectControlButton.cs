/*
 * Makes up a three-way control picker. The button whose controlID matches the saved
 * PREFS_GAME_CONTROL is shown in green and the other two in white. A click turns this button
 * green, turns the other two white and saves its controlID.
 */
using UnityEngine;

public class SelectControlButton : MonoBehaviour
{
	public		GameObject		button;
	public		GameObject		otherbutton;
    public      GameObject      extrabutton;
	public 		int				controlID			=   1;
	
	// Use this for initialization
	void Start ()
	{
		// When nothing is saved, the default is CTRL_TILT (3). controlID must therefore be set in
		// the inspector to a CTRL_ value, or no button is ever highlighted on start.
		int ctrl	=	PlayerPrefs.GetInt(GameData.PREFS_GAME_CONTROL, GameData.CTRL_TILT);
		if(ctrl	==	controlID)
		{
			GetComponent<UIButton>().defaultColor		=	Color.green;
			otherbutton.GetComponent<UIButton>().defaultColor	=	Color.white;
            extrabutton.GetComponent<UIButton>().defaultColor   =   Color.white;
		}
	}
	
	void OnClick()
	{
		GetComponent<UIButton>().defaultColor		=	Color.green;
		otherbutton.GetComponent<UIButton>().defaultColor	=	Color.white;
        extrabutton.GetComponent<UIButton>().defaultColor   =   Color.white;
		PlayerPrefs.SetInt(GameData.PREFS_GAME_CONTROL, controlID);
	}
}
