// Shows a hero's skill of the given kind, its name and description, in a tooltip at the object tapped.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public static class PopupTools
{
	const float TOOLTIP_SECONDS = 3f;

	public static void DispatchShowSkillInfo(SKillBaseInfoType type, int heroId, GameObject anchor)
	{
		HeroData hero = new HeroData(heroId, 1);
		HeroSkillStats skill;
		switch (type)
		{
			case SKillBaseInfoType.ACTIVE: skill = hero.HeroActiveSkill; break;
			case SKillBaseInfoType.PASSIVE: skill = hero.HeroPassiveSkill; break;
			case SKillBaseInfoType.SUPPORT: skill = hero.HeroSupportSkillData; break;
			case SKillBaseInfoType.PRIMARY: skill = hero.HeroPrimarySkill3; break;
			default: return;
		}
		if (skill == null) return;
		string text = Localization.Get(skill.name) + "\n" + Localization.Get(skill.name + "_DESC");
		Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(text, Vector3.zero, anchor, TOOLTIP_SECONDS));
	}
}
