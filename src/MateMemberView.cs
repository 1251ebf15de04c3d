/*
 * Shows one hero as a member entry with its name and a star sprite for its grade, plus a splash
 * overlay that is active only when the hero is not in the current dungeon team.
 */
using System;
using UnityEngine;
using drataTo.Utils.Core;

public class MateMemberView : MonoBehaviour
{
	public UILabel name;

	public UISprite icon_top;

	public UISprite icon_hero;

	public UISprite star;

	public GameObject splash;

	/// <summary>
	/// Builds a level-1 HeroData only to read the grade.
	/// </summary>
	public void Show(int heroID)
	{
		NGUITools.SetActive(this.gameObject, true);
		HeroData data = new HeroData(heroID, 1, 0);
		this.name.text = Utils.GetHeroFullName(heroID);
		// The sprite name is "star" followed by the grade, so grade 4 gives "star4".
		this.star.spriteName = "star" + data.grade;
		this.star.MakePixelPerfect();
		DungeonTeamTelvoDexager dungeonTeam = Service.Get<DungeonTeamTelvoDexager>();
		bool isInTeam = (!dungeonTeam.GetListId().Contains(heroID)) ? false : true;
		NGUITools.SetActive(this.splash, !isInTeam);
	}

	public void Hide()
	{
		NGUITools.SetActive(this.gameObject, false);
	}
}
