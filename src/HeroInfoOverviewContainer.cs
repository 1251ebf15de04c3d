// A hero's stats at a glance: attack, defence and health, and its level when asked; it sits on the widget it is given.
using UnityEngine;

public class HeroInfoOverviewContainer : MonoBehaviour
{
	public UILabel lb_atk;
	public UILabel lb_def;
	public UILabel lb_hp;
	public UILabel lb_level;

	public void Init(HeroData hero, UIWidget anchor, bool showLevel)
	{
		transform.position = anchor.transform.position;
		EntityAbilities abilities = hero.GetAbilitiesWithEnchant();
		lb_atk.text = ((int)abilities.atkPW).ToString();
		lb_def.text = ((int)abilities.defPW).ToString();
		lb_hp.text = ((int)abilities.maxHp).ToString();
		NGUITools.SetActive(lb_level.gameObject, showLevel);
		lb_level.text = Utils.GetHeroLv(hero);
	}
}
