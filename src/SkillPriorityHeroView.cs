/*
 * Shows one team slot's hero card with its one-based slot number and skill priority, or an empty
 * or locked background with all hero fields cleared.
 */
using rot;
using UnityEngine;

public class SkillPriorityHeroView : MonoBehaviour {

	const string SLOT_EMPTY = "slotEmpty";
	const string CARD_BG = "cardBg";
	const string LOCK_BG = "card_bg_lock";

	public UILabel lb_name;
	public UILabel lb_lv;
	public UILabel lb_enhance;
	public UILabel lb_slot;
	public UILabel lb_skillPriority;
	
	public UISprite sp_quality;
	public UISprite sp_icon;
	public UISprite sp_star;
	public UISprite sp_iconSupport;
	
	public UIWidget wg_skillPriority;
	public UISprite bg;

	int teamSlot;

	void Awake()
	{
		// The background is the sprite on this object itself, replacing any value set in the
		// inspector.
		bg = GetComponent<UISprite> ();
	}

	public void SetTeamSlot(int teamSlot)
	{
		this.teamSlot = teamSlot;
		lb_slot.text = (this.teamSlot + 1).ToString ();
	}

	public void Show(HeroCollectData heroCollectData, int skillPriority)
	{
		if (heroCollectData != null) {
			InventoryTools.ShowCard(heroCollectData.GetHeroData(), lb_lv, lb_name, lb_enhance, sp_icon, sp_quality, sp_iconSupport, sp_star, bg);
			NGUITools.SetActiveSelf(wg_skillPriority.gameObject, true);
			NGUITools.SetActiveSelf(sp_star.gameObject, true);
			// skillPriority is zero-based, so a value of 0 shows as 1.
			lb_skillPriority.text = ((skillPriority + 1).ToString());
		} else {
			SetBg(SLOT_EMPTY);
			ShowEmpty();
		}
	}

	public void Lock()
	{
		// Lock shows the lock background rather than the empty-slot one; the fields are cleared
		// the same way.
		SetBg(LOCK_BG);
		ShowEmpty ();
	}

	void ShowEmpty()
	{
		NGUITools.SetActiveSelf(wg_skillPriority.gameObject, false);
		NGUITools.SetActiveSelf(sp_star.gameObject, false);
		lb_lv.text = string.Empty;
		lb_enhance.text = string.Empty;
		lb_name.text = string.Empty;
		sp_icon.spriteName = "empty";
		sp_iconSupport.spriteName = "empty";
		sp_quality.spriteName = "empty";
	}

	void SetBg(string spriteName)
	{
		bg.spriteName = spriteName;
	}
}
