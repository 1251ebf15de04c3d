/*
 * Shows one skill-order slot as a card that is filled with a hero, empty, or locked, and takes
 * part in the skill priority swap. Clicking a filled card outside change mode records it as the
 * main index. In change mode, the select widget records a target index, and clicking the card
 * dispatches the signal that leaves change mode.
 */
using rot.main.telvodexager;
using rot;
using UnityEngine;
using drataTo.Utils.Core;

public class SkillPriorityCardView : strange.extensions.mediation.impl.View {

	public UILabel lb_priority;
	public UILabel lb_lv;
	public UISprite bg_quality;
	public UISprite sp_icon;
	public UIWidget wg_lock;
	public UIWidget wg_select;

	public CardViewType type;

	bool isInChangeSkillPriorityState;
	int priority;

	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (wg_select.gameObject).onClick += ClickSelect;
		UIEventListener.Get (gameObject).onClick += ClickCard;
	}

	public void InitPriority(int priority)
	{
		this.priority = priority;
		// Stored zero-based and shown one-based with a rank suffix: priority 0 shows as 1 plus the
		// suffix for 1.
		lb_priority.text = ((priority + 1).ToString () + Utils.GetRankNumberLocalize (priority + 1));
	}

	public void Show(HeroCollectData heroCollectData)
	{
		// Each Show clears the lock and leaves change mode, so Lock must be called afterwards to
		// lock the card.
		NGUITools.SetActiveSelf (wg_lock.gameObject, false);
		isInChangeSkillPriorityState = false;
		if (heroCollectData != null) {
			HeroAdvanceStats stats = Service.Get<ConfigManager> ().GetHeroConfig ().FindHeroAdvanceStats (heroCollectData.ID);
			bg_quality.spriteName = Utils.GetHeroQualityBg (stats.grade);
			sp_icon.spriteName = Utils.GetHeroIcon (stats, sp_icon);
			lb_lv.text = LocalizationText.LV + heroCollectData.lv;
			type = CardViewType.EQUIP;
		} else {
			bg_quality.spriteName =  "reject";
			sp_icon.spriteName = "empty";
			lb_lv.text = string.Empty;
			type = CardViewType.EMPTY;
		}
	}

	public void Lock()
	{
		type = CardViewType.LOCK;
		bg_quality.spriteName = "empty";
		sp_icon.spriteName = "empty";
		NGUITools.SetActiveSelf (wg_lock.gameObject, true);
	}

	public void OnChangeUIToChangeSkillPriority(bool isChange)
	{
		isInChangeSkillPriorityState = isChange;
		if (isChange) {
			// Only filled cards offer the select widget, and it stays hidden on the card whose
			// priority equals the main skill order index.
			if(type == CardViewType.EQUIP)
			{
				bool selected = Service.Get<ChangeSkillPrioritySaveUIData> ().GetMainSkillOrderIndex () == priority;
				NGUITools.SetActiveSelf (wg_select.gameObject, !selected);
			}
		} else {
			NGUITools.SetActiveSelf (wg_select.gameObject, false);
		}
	}

	void ClickSelect(GameObject o)
	{
		if (isInChangeSkillPriorityState) {
			Service.Get<ChangeSkillPrioritySaveUIData> ().SetTargetSkillPriorityIndex (this.priority);
		}
	}

	void ClickCard(GameObject o)
	{
		if (isInChangeSkillPriorityState) {
			Service.Get<SignalManager>().changeUiToChangeSkilPrioritySignal.Dispatch(false);
		} else {
			if (type == CardViewType.EQUIP) {
				Service.Get<ChangeSkillPrioritySaveUIData> ().SetMainSkillPriorityIndex (this.priority);
			}
		}
	}
}
