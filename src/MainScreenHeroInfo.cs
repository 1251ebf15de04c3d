/*
 * Shows one hero's level-tagged name and a star sprite picked by grade on a main-screen hero slot.
 */
using UnityEngine;

public class MainScreenHeroInfo : MonoBehaviour
{
	public UILabel label;
	public UISprite star;
	public void SetInfo(string name, int level, int star)
	{
		label.text = "[FDD63B]" + LocalizationText.LV + level + "[-] " + name;
		this.star.spriteName = "star" + star;
		this.star.MakePixelPerfect();
	}

}
