// One skill of the hero a scroll summons: icon, name and the number beside it (the level; the support skill's view is handed the hero id).
using UnityEngine;

public class SelectHeroSkillView : MonoBehaviour
{
	public UISprite icon;
	public UILabel lb_name;
	public UILabel lb_level;

	// A hero without this skill hides the view.
	public void Show(HeroSkillStats skill, int level)
	{
		bool has = skill != null && skill.IsValid();
		NGUITools.SetActive(gameObject, has);
		if (!has) return;
		icon.spriteName = Utils.GetActiveSkillIcon(skill, icon);
		lb_name.text = Localization.Get(skill.name);
		lb_level.text = level.ToString();
	}
}
