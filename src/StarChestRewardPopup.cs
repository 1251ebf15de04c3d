/*
 * Popup for one scenario star chest. It shows the map name with its difficulty, the player's stars
 * against the requirement, the chest rewards, and a collect button whose look follows the chest
 * status. Show must run before UpdateButton or ClickBtn, since both read the stored info. A
 * mediator re-runs UpdateButton when the chest status signal fires. Tapping collect on an unlocked
 * chest dispatches the claim with the chest id; a locked chest shows a not-enough-stars tooltip
 * instead.
 */
using rot.main.starchest;
using System.Collections.Generic;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using UnityEngine;

public class StarChestRewardPopup : BasePopup {

	public UILabel lb_name;
	public UILabel lb_star;
	public UILabel lb_btnName;
	public UITable table_item;
	public GameObject btn_collect;
	public GameObject btn_close;

	private ReciveGiftItemView[] reciveGiftItemViews;
	private ScenarioStarChestInfo info;

	protected override void Awake () {
		base.Awake();

		reciveGiftItemViews = table_item.GetComponentsInChildren<ReciveGiftItemView>();
		UIEventListener.Get(btn_close).onClick += Hide;
		UIEventListener.Get(btn_collect).onClick += ClickBtn;

	}

	public void Show(ScenarioStarChestInfo info)
	{
		NGUITools.SetActive(gameObject, true);
		this.info = info;
		string mapFormat = "[{0}] {1}: [E87F08][-] ";
		string difficultyName = Utils.GetDifficultyName((MapDifficulty)info.difficultyId);
		string mapName = Utils.GetMapName(info.mapId);
		int mapStar = Service.Get<StarChestTelvoDexager>().GetMapStar(info.mapId, (MapDifficulty)info.difficultyId);
		lb_name.text = string.Format(mapFormat, difficultyName, mapName);
		// For example, 7 stars on a chest that needs 10 reads "7/10".
		lb_star.text = mapStar + "/" + info.requiredStars;
		// The name text changes width, so the table holding it is laid out again.
		NGUITools.FindInParents<UITable>(lb_name.gameObject).Reposition();
		InitItem();
		UpdateButton();
	}
		
	public void UpdateButton()
	{
		StarChestStatus chestStatus = Service.Get<StarChestTelvoDexager>().GetChestStatus(info);
		// Only UNLOCK gets the active sprite; LOCK and CLAIMED share the disabled one.
		string spBtnName = chestStatus == StarChestStatus.UNLOCK ? "btn_3_active" : "btn_3_disable";
		string labelBtn = chestStatus == StarChestStatus.CLAIMED ? Localization.Get("CLAIMED").ToUpper() + "!" : Localization.Get("COLLECT").ToUpper();
		btn_collect.GetComponent<UISprite>().spriteName = spBtnName;
		lb_btnName.text = labelBtn;
	}

	void InitItem()
	{
		List<GiftInfo> fromGifts = Service.Get<StarChestTelvoDexager>().GetRewardInfos(info);
		// Gifts beyond the number of slots are not shown, and unused slots are hidden.
		for(int i = 0; i < reciveGiftItemViews.Length; i++)
		{
			if(i < fromGifts.Count)
			{
				reciveGiftItemViews[i].Show(fromGifts[i]);
			}
			else
			{
				reciveGiftItemViews[i].Hide();
			}
		}
		table_item.Reposition();
	}


	/// <summary>
	/// Wraps the parameterless Hide so that it fits the click handler signature.
	/// </summary>
	void Hide(GameObject o)
	{
		Hide();
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	void ClickBtn(GameObject o)
	{
		StarChestStatus chestStatus = Service.Get<StarChestTelvoDexager>().GetChestStatus(info);
		switch (chestStatus)
		{
			case StarChestStatus.LOCK:
				Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(LocalizationText.DONT_HAVE_ENOUGH_STAR, new Vector3(5, 30), null, 3f));
				break;
			case StarChestStatus.UNLOCK:
				Service.Get<SignalManager>().sendClaimScenarioStarChestSignal.Dispatch(info.id);
				break;
			case StarChestStatus.CLAIMED:
				break;
		}
	}
}
