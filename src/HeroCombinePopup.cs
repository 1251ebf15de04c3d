using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.views.collect;
using rot.net;
using UnityEngine;

/// <summary>
/// Combines a hero: the first hero is the one the popup opens with; the material list offers the
/// heroes outside any team, and a pick becomes the second hero. The chosen scroll and the scrolls
/// it costs show once one is picked. Combine sends the two heroes when both are chosen.
/// </summary>
public class HeroCombinePopup : BasePopup, Observer<HeroCombineManager>
{
	public CombineInventoryView materialList;
	public CombineScrollView scrollView;
	public UILabel lb_scrollCost;
	public GameObject btn_combine;
	public GameObject btn_close;

	[Inject]
	public ROTConnector connector { get; set; }

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btn_combine).onClick += Combine;
		UIEventListener.Get(btn_close).onClick += Hide;
	}

	// Picks and scroll choices are heard only while the popup is open.
	protected override void onEnable()
	{
		Service.Get<SignalManager>().addCombineMaterialSignal.AddListener(AddMaterial);
		Service.Get<HeroCombineManager>().AddObserver(this, UpdateType.COMBINE_SCROLL_SELECTED.GetHashCode());
	}

	protected override void OnDisable()
	{
		base.OnDisable();
		Service.Get<SignalManager>().addCombineMaterialSignal.RemoveListener(AddMaterial);
		Service.Get<HeroCombineManager>().RemoveObserver(this);
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
	}

	public void Show(int collectID)
	{
		HeroCombineManager manager = Service.Get<HeroCombineManager>();
		manager.Reset();
		manager.SetFirstHero(collectID);
		NGUITools.SetActive(gameObject, true);
		ShowScroll();
		List<ICollectData> materials = new List<ICollectData>();
		GetHeroWithOutTeam rule = new GetHeroWithOutTeam();
		foreach (HeroCollectData hero in Service.Get<UserCollectData>().hero.Values)
		{
			if (hero.collectID != collectID && rule.IsSuitableConditions(hero))
			{
				materials.Add(hero);
			}
		}
		materialList.Show(materials, CollectType.HERO, rule, null);
	}

	public void UpdateObserver(HeroCombineManager manager, int type)
	{
		ShowScroll();
	}

	private void ShowScroll()
	{
		HeroCombineManager manager = Service.Get<HeroCombineManager>();
		CombineScrollCollectData scroll = manager.GetCombineScrollCollectData();
		NGUITools.SetActive(scrollView.gameObject, scroll != null);
		lb_scrollCost.text = string.Empty;
		if (scroll != null)
		{
			scrollView.Show(scroll);
			lb_scrollCost.text = manager.GetScrollRequireWithDiscount().ToString();
		}
	}

	private void AddMaterial(int collectID, EventDelegate callback)
	{
		Service.Get<HeroCombineManager>().SetSecondHero(collectID);
		callback.Execute();
		ShowScroll();
	}

	private void Combine(GameObject o)
	{
		HeroCombineManager manager = Service.Get<HeroCombineManager>();
		string error = string.Empty;
		if (!manager.CheckCombine(ref error))
		{
			Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(error, LocalizationText.OK));
			return;
		}
		connector.SendCombineHeroRequest(new int[] { manager.GetFirstHero(), manager.GetSeconHero() });
		Hide();
	}
}
