/*
 * On click, switches the localization language between "English" and "Vietnam" and shows the new
 * value in the label. Any value other than "English" switches to English.
 */
using UnityEngine;

public class ChangeLanguageBtn : MonoBehaviour
{
	public GameObject btn;
	public UILabel label;

	void Awake()
	{
		label.text = Localization.language;
		UIEventListener.Get(btn).onClick += ChangeLanguage;
	}

	void ChangeLanguage(GameObject o)
	{
		string l = Localization.language == "English" ? "Vietnam" : "English";
		Localization.language = l;
		label.text = l;
	}
}
