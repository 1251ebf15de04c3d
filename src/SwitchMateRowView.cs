/*
 * One recyclable row in the switch-mate list. OnShow binds a SwitchMate, fills the hero details
 * and sets the button state. Update re-checks the button about once a second, so a cooling-down
 * mate shows its remaining time until usable() returns true. A click dispatches a mate ID through
 * selectMateSignal, and OnSelectMate highlights the row whose mate matches the broadcast ID.
 */
using System;
using strange.extensions.signal.impl;
using UnityEngine;
using drataTo.Utils.Core;

public class SwitchMateRowView : WrapContentItemView
{
	private const string BG_DEFAULT = "bg_9";

	private const string BG_SELECT = "bg_41";

	public UISprite sp_icon;

	public UISprite sp_bgQuality;

	public UISprite star;

	public UILabel mate_name;

	public UILabel heroName;

	public UILabel lb_status;

	public UILabel lb_cooldown;

	public UILabel lb_level;

	public UILabel lb_upgrade;

	public GameObject btn_select_bg;

	public GameObject wg_cooldown;

	private UISprite sp_bg;

	private float time;

	protected SwitchMate mate;

	private bool isSelect;

	internal Signal<string> selectMateSignal = new Signal<string>();

	private void Awake()
	{
		this.sp_bg = base.GetComponent<UISprite>();
		UIEventListener.Get(this.btn_select_bg.gameObject).onClick += SelectMate;
	}

	private void SelectMate(GameObject o)
	{
		// Clicking the row that is already the current selection sends "NOT_USE_MATE", so a second
		// click clears the selection; any other row sends its own mateId.
		string mateId = (Service.Get<SwitchMateTelvoDexager>().GetCurrentSelectMate() != this.mate.mateId) ? this.mate.mateId : "NOT_USE_MATE";
		this.selectMateSignal.Dispatch(mateId);
	}

	public void OnSelectMate(string mateID)
	{
		// The bool test is Unity's check that the component is not destroyed, so destroyed or
		// hidden rows ignore the broadcast. A row with no mate bound always gets the default
		// background.
		if ((bool)this && NGUITools.GetActive(this.gameObject))
		{
			if (this.mate != null && mateID == this.mate.mateId)
			{
				this.sp_bg.spriteName = "bg_41";
				this.isSelect = true;
			}
			else
			{
				this.sp_bg.spriteName = "bg_9";
				this.isSelect = false;
			}
			this.CheckSelectBtn();
		}
	}

	protected override void OnShow(WrapContentData data)
	{
		base.OnShow(data);
		NGUITools.SetActive(base.gameObject, true);
		this.mate = (data as SwitchMate);
		this.CheckSelectBtn();
		this.ShowInfo();
	}

	protected virtual void ShowInfo()
	{
		this.mate_name.text = this.GetMateName(this.mate.mateName);
		HeroAdvanceStats heroAdvanceStats = Service.Get<ConfigManager>().GetHeroConfig().FindHeroAdvanceStats(this.mate.configHeroId);
		this.star.spriteName = Utils.GetHeroStarSpriteName(heroAdvanceStats);
		this.heroName.text = Utils.GetHeroFullName(heroAdvanceStats);
		this.lb_level.text = Utils.GetHeroLv(this.mate.heroLevel).ToString();
		this.lb_upgrade.text = Utils.GetHeroEnchantWithColor(this.mate.heroUpgradeLevel);
		this.sp_bgQuality.spriteName = Utils.GetHeroQualityBg(heroAdvanceStats.grade);
		this.sp_icon.spriteName = Utils.GetHeroIcon(heroAdvanceStats,this.sp_icon);
		star.MakePixelPerfect();
	}

	private string GetMateName(string originName)
	{
		// Only a name equal to "7heroes", ignoring case, is localised, using the key "FRIEND_"
		// plus the upper-cased name; any other name is shown unchanged.
		return (originName.ToLower() == "7heroes") ? Localization.Get("FRIEND_" + originName.ToUpper()) : originName;
	}

	public void Hide()
	{
		NGUITools.SetActive(base.gameObject, false);
	}

	/// <summary>
	/// Any exception, such as one raised when no mate has been bound yet, is caught and logged with
	/// whether mate is null, so the per-second Update never throws from here.
	/// </summary>
	private void CheckSelectBtn()
	{
		try
		{
		    if (this.mate.usable())
		    {
			    this.ActiveSelectBtn();
		    }
		    else
		    {
			    this.DeactiveSelectBtn();
		    }
		}
		catch (Exception ex)
		{
            GameLog.Log("Row is null : " + (this.mate == null), false);
		}
	}

	private void ActiveSelectBtn()
	{
		// While the mate is usable, the selected row offers un-select and the other rows offer
		// select; the cooldown widget is hidden.
		this.lb_status.text = ((!this.isSelect) ? LocalizationText.SELECT : LocalizationText.UN_SELECT);
		NGUITools.SetActive(this.wg_cooldown, false);
	}

	private void DeactiveSelectBtn()
	{
		this.lb_cooldown.text = Utils.LongTimeToString(this.mate.GetCoolDown(), 1, 0, false);
		NGUITools.SetActive(this.wg_cooldown, true);
	}

	private void Update()
	{
		// time starts at 0, so the first check runs once game time reaches one second, and later
		// checks run at least one second apart.
		if (Time.time - this.time >= (float)this.GetDelayUpdate())
		{
			this.CheckSelectBtn();
			this.time = Time.time;
		}
	}

	private int GetDelayUpdate()
	{
		return 1;
	}
}
