/*
 * The list of mates available for switching, shown through a SimpleWrapContent. Each enable clears
 * the list and dispatches sendGetSwitchMatesSignal. When the mediator relays an update, ShowFriend
 * fills the list, sorted by grade, from SwitchMateTelvoDexager. The two sort buttons rebuild the
 * list by grade or by level and swap their sprites and label colours. wg_lock covers the list
 * whenever selection is not allowed.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using UnityEngine;
using drataTo.Utils.Core;

public class SwitchMateTable : View
{
	public GameObject btn_sort_grade;

	public GameObject btn_sort_level;

	public UILabel lb_sortGrade;

	public UILabel lb_sortLevel;

	public Color32 color_deactive;

	public Color32 color_active;

	public UIWidget wg_lock;

	private SimpleWrapContent wrapContent;

	private void Awake()
	{
		// wrapContent must be found before ClearOldView runs, here and in every OnEnable.
		this.wrapContent = base.GetComponentInChildren<SimpleWrapContent>();
		UIEventListener.Get(this.btn_sort_grade).onClick += new UIEventListener.VoidDelegate(this.SortGrade);
		UIEventListener.Get(this.btn_sort_level).onClick += new UIEventListener.VoidDelegate(this.SortLevel);
		this.SetCanSelectMate(true);
		this.ClearOldView();
	}

	protected virtual void OnEnable()
	{
		this.ClearOldView();
		Service.Get<rot.main.telvodexager.SignalManager>().sendGetSwitchMatesSignal.Dispatch();
	}

	protected void ClearOldView()
	{
		List<WrapContentData> datas = new List<WrapContentData>();
		this.wrapContent.Setup(datas, null);
	}

	public void OnUpdateSwitchMate()
	{
		this.ShowFriend(true);
	}

	private void SortGrade(GameObject o)
	{
		this.ShowFriend(true);
	}

	private void SortLevel(GameObject o)
	{
		this.ShowFriend(false);
	}

	public void ShowFriend(bool sortGrade = true)
	{
		// The data are rebuilt only while the table is alive and active, but the button styling
		// below is updated in either case.
		if ((bool)this && NGUITools.GetActive(this.gameObject))
		{
			List<WrapContentData> datas = this.GetListMate(sortGrade);
			this.wrapContent.Setup(datas, null);
		}
		// With sortGrade true, the grade button gets "btn_4_deactive" with color_active and the
		// level button gets "btn_4_active" with color_deactive; with false, the assignments are
		// reversed.
		this.btn_sort_grade.GetComponent<UISprite>().spriteName = ((!sortGrade) ? "btn_4_active" : "btn_4_deactive");
		this.lb_sortGrade.color = ((!sortGrade) ? this.color_deactive : this.color_active);
		this.btn_sort_level.GetComponent<UISprite>().spriteName = ((!sortGrade) ? "btn_4_deactive" : "btn_4_active");
		this.lb_sortLevel.color = ((!sortGrade) ? this.color_active : this.color_deactive);
	}

	public void SetCanSelectMate(bool canSelect)
	{
		NGUITools.SetActive(this.wg_lock.gameObject, !canSelect);
	}

	protected virtual List<WrapContentData> GetListMate(bool sortGrade)
	{
		return Service.Get<SwitchMateTelvoDexager>().GetListMates(sortGrade);
	}
}
