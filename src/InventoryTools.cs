// Cards of the inventory screens: heroes, scrolls and equipment shown on their labels and sprites,
// the item views made for a row, and what a scroll summons.
using System.Reflection;
using drataTo.Utils.Core;
using UnityEngine;

public static class InventoryTools
{
	public static void ShowCard(HeroData hero, UILabel lv, UILabel enchant, UISprite icon, UISprite quality, UISprite star)
	{
		lv.text = Utils.GetHeroLv(hero);
		enchant.text = Utils.GetHeroEnchant(hero);
		icon.spriteName = Utils.GetHeroIcon(hero.HeroAdvanceStats, icon);
		quality.spriteName = Utils.GetHeroQualityBg(hero.grade);
		star.spriteName = Utils.GetHeroStarSpriteName(hero);
	}

	public static void ShowCard(HeroData hero, UILabel lv, UILabel name, UILabel enchant, UISprite icon, UISprite quality, UISprite support, UISprite star, UISprite bg)
	{
		ShowCard(hero, lv, enchant, icon, quality, star);
		name.text = Utils.GetHeroShortName(hero.heroID);
		support.spriteName = Utils.GetSupportSpriteName(hero);
		bg.spriteName = "cardBg";
	}

	// inUse marks a hero of the team, top the one leading it (slot 0).
	public static void ShowCard(HeroCollectData hero, Purpose team, UILabel lv, UILabel name, UILabel enchant, UISprite icon, UISprite quality, UISprite support, UISprite inUse, UISprite top, UISprite star, UISprite status)
	{
		HeroData data = hero.GetHeroData();
		ShowCard(data, lv, enchant, icon, quality, star);
		name.text = Utils.GetHeroShortName(data.heroID);
		support.spriteName = Utils.GetSupportSpriteName(data);
		status.spriteName = Utils.GetHeroStatusBg(data.HeroAdvanceStats);
		UserTeam userTeam = Service.Get<UserTeam>();
		NGUITools.SetActive(inUse.gameObject, userTeam.InTeam(team, hero.collectID));
		NGUITools.SetActive(top.gameObject, userTeam.GetSlotInTeam(team, hero.collectID) == 0);
	}

	public static void ShowCombineScroll(CombineScrollCollectData scroll, UILabel name, UILabel quantity, UISprite icon, UISprite quality)
	{
		name.text = Utils.GetScrollShortName(scroll.ID);
		quantity.text = Utils.NumberFormat(scroll.quantity);
		icon.spriteName = Utils.GetScrollIcon(scroll.ID, icon);
		quality.spriteName = Utils.GetScrollBgQuality(scroll.ID);
	}

	// gemId: the gem in the first socket, -1 for none.
	public static void ShowEquipment(EquipmentData equipment, int gemId, UILabel enhanceLv, UISprite bg, UISprite icon, UISprite star, UISprite gemIcon)
	{
		enhanceLv.text = equipment.enhanceLv > 0 ? "+" + equipment.enhanceLv : string.Empty;
		bg.spriteName = Utils.GetEquipmentQualityBg(equipment.GetConfigId(), bg);
		icon.spriteName = Utils.GetEquipmentIcon(equipment.GetConfigId(), icon);
		star.spriteName = Utils.GetEquipmenStarIcon(equipment.GetConfigId());
		NGUITools.SetActive(gemIcon.gameObject, gemId >= 0);
		if (gemId >= 0) gemIcon.spriteName = Utils.GetSocketGemIcon(Service.Get<ConfigManager>().GetGemConfig().GetGemStats(gemId), gemIcon);
	}

	// The lowest star the scroll summons.
	public static int CombineScrollMinGrade(CombineScrollCollectData scroll)
	{
		CombineScrollInfo info = scroll.GetScrollInfo();
		for (int star = 2; star <= 6; star++)
			if (info.GetResultId(star).Count > 0) return star;
		return 0;
	}

	// The first hero of the scroll's lowest star.
	public static int ScrollSummonMinHero(int scrollId)
	{
		CombineScrollInfo info = Service.Get<ConfigManager>().GetCombineScrollConfig().GetCombineScrollInfo(scrollId);
		for (int star = 2; star <= 6; star++)
			if (info.GetResultId(star).Count > 0) return info.GetResultId(star)[0];
		return 0;
	}

	// The player holds the scrolls a summon of that grade takes.
	public static bool ScrollAvailableSummon(CombineScrollCollectData scroll)
	{
		ScrollSummoningRequire require = Service.Get<ConfigManager>().GetScrollSummoningConfig().GetScrollSummoningRequire(CombineScrollMinGrade(scroll));
		return require != null && scroll.quantity >= require.requiredScrolls;
	}

	// The view's prefab (GUIPrefabs/<view's name>) made under the parent.
	public static T InstantiateItem<T>(GameObject parent) where T : Component
	{
		return NGUITools.AddChild(parent, Resources.Load<GameObject>("GUIPrefabs/" + typeof(T).Name)).GetComponent<T>();
	}

	// Gives a generic inventory card its own item view: the view takes the references that the
	// card's other scripts hold under the same names, and the card's generic item view goes, so the
	// row shows and clicks the new one.
	public static T MapClassValue<T>(GameObject item) where T : Component
	{
		T view = item.GetComponent<T>() ?? item.AddComponent<T>();
		foreach (MonoBehaviour source in item.GetComponents<MonoBehaviour>())
		{
			if (source == (Component)view) continue;
			foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				FieldInfo from = source.GetType().GetField(field.Name, BindingFlags.Public | BindingFlags.Instance);
				if (from != null && field.FieldType.IsAssignableFrom(from.FieldType)) field.SetValue(view, from.GetValue(source));
			}
			if (source is BaseInventoryItemView) Object.DestroyImmediate(source);
		}
		return view;
	}
}
