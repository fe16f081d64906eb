/*
 * Writes a title, a message and a button caption into the pop-up's three wired labels in one call.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopUp : MonoBehaviour {

	public Text titleTxt, messageTxt, buttonTxt;

	public void setPopUp(string title, string message, string buttonText, string type)
	{
		titleTxt.text = title;
		messageTxt.text = message;
		buttonTxt.text = buttonText;
	}
}
