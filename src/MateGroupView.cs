/*
 * Shows one slot for a group of hero IDs. Show asks TeamBuffManager whether any ID in the group is
 * in the current dungeon team. If one is, the slot is filled with the highest-grade team member;
 * if none is, an empty card is shown. The array passed to Show is kept in listId, so a click on
 * the slot can dispatch it, together with the clicked object, to the mate-list popup signal.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using drataTo.Utils.Core;

public class MateGroupView : MonoBehaviour
{
	private const string CARD_EMPTY = "slotEmpty";
	private const string CARD_BG = "cardBg";

	public UISprite bg;

	public UISprite icon_hero;

	public UISprite icon_top;

	public UISprite star;

	public UILabel name;

	private int heroID;

	private int[] listId;

	private void Awake()
	{
		// The handler is attached once, so a click sends whatever listId the last Show stored;
		// before any Show it is null.
		UIEventListener.Get(this.gameObject).onClick += ShowMateListId;
	}

	public void Show(int[] heroID)
	{
		NGUITools.SetActive(this.gameObject, true);
		this.listId = heroID;
		DungeonTeamTelvoDexager dungeonTeam = Service.Get<DungeonTeamTelvoDexager>();
		TeamBuffManager teamBuff = Service.Get<TeamBuffManager>();
		bool isHaveMemberInListId = teamBuff.HasOneInTeam(heroID, dungeonTeam.GetListId());
		if (isHaveMemberInListId)
		{
			// This literal equals CARD_BG, and the one in the else branch equals CARD_EMPTY.
			this.bg.spriteName = "cardBg";
			this.SetActiveInfoObject(true);
			this.ShowHighestHero(heroID);
		}
		else
		{
			this.bg.spriteName = "slotEmpty";
			this.SetActiveInfoObject(false);
		}
	}

	public void Hide()
	{
		NGUITools.SetActive(this.gameObject, false);
	}

	private void ShowMateListId(GameObject o)
	{
		Service.Get<rot.main.telvodexager.SignalManager>().showMateListMemberPopupSignal.Dispatch(o, this.listId);
	}

	private void SetActiveInfoObject(bool isActive)
	{
		NGUITools.SetActive(this.icon_hero.gameObject, isActive);
		NGUITools.SetActive(this.icon_top.gameObject, isActive);
		NGUITools.SetActive(this.name.gameObject, isActive);
		NGUITools.SetActive(this.star.gameObject, isActive);
	}

	/// <summary>
	/// Only IDs present in the team are considered, and a hero replaces the current pick only with
	/// a strictly higher grade, so on a tie the earliest ID wins. For example, IDs [5, 9] both in
	/// the team with grade 3 show hero 5. The pick starts at grade 0 and null, so a team member
	/// needs a grade above 0 to be picked.
	/// </summary>
	private void ShowHighestHero(int[] heroID)
	{
		int highestGrade = 0;
		HeroAdvanceStats highestHaveInTeamHero = null;
		DungeonTeamTelvoDexager dungeonTeam = Service.Get<DungeonTeamTelvoDexager>();
		HeroConfig heroConfig = Service.Get<ConfigManager>().GetHeroConfig();
		List<int> teamId = dungeonTeam.GetListId();
		for (int i = 0; i < heroID.Length; i++)
		{
			if (teamId.Contains(heroID[i]))
			{
				HeroAdvanceStats heroAd = heroConfig.FindHeroAdvanceStats(heroID[i]);
				if (heroAd.grade > highestGrade)
				{
					highestGrade = heroAd.grade;
					highestHaveInTeamHero = heroAd;
				}
			}
		}
		this.name.text = Utils.GetHeroFullName(highestHaveInTeamHero);
		this.star.spriteName = Utils.GetHeroStarSpriteName(highestHaveInTeamHero);
		this.star.MakePixelPerfect();
		this.icon_hero.spriteName = Utils.GetHeroIcon(highestHaveInTeamHero, this.icon_hero);
	}
}
