/*
 * On click, opens a mailto link so the device's mail app starts a feedback message.
 */
using UnityEngine;

public class MailButton : MonoBehaviour
{
	void OnClick()
	{
		Application.OpenURL("mailto:feedback@gamestudio.example?subject=Lorry/Truck Hill Transporter: Feedback&body=");
	}
}
