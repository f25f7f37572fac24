/*
 * On click, builds an Android ACTION_SEND intent with the text/plain type, a subject and a body,
 * then starts it from Unity's current activity so the system offers the apps that can share text.
 * The AndroidJavaClass and AndroidJavaObject calls work only in the Android player.
 */
using UnityEngine;

public class ShareLinkButton : MonoBehaviour
{
	private	string	subject				=	"Lorry/Truck Hill Transporter";
	private	string	body				=	"Enjoy the most realistic Lorry/Truck Hill Driving Simulation. Play Store Link:" +
											"\n\n https://play.google.com/store/apps/details?id=com.example.truckhilltransporter";
	
	void OnClick()
	{
		AndroidJavaClass 	intentClass		=	new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject	intentObject	=	new AndroidJavaObject("android.content.Intent");
		// setAction, setType and putExtra each return the Intent itself, which is why they are
		// called with an AndroidJavaObject result that is then discarded.
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		
		AndroidJavaClass 	unity			=	new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// The intent has to be started from a live Activity, and Unity's player class exposes that
		// Activity as its currentActivity static field.
		AndroidJavaObject	currentActivity	=	unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}
}
