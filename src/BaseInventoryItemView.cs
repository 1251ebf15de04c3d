// A card of an inventory row: shows one collected item, answers its click, and lays its overlays over it.
using System.Collections.Generic;
using rot.main.inventoryOverlay;
using rot.main.views.collect;
using strange.extensions.mediation.impl;
using UnityEngine;

public class BaseInventoryItemView : View
{
	protected ICollectData collectData;
	protected CollectType apf;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(gameObject).onClick += OnClickObj;
	}

	public void Show(ICollectData collectData)
	{
		this.collectData = collectData;
		apf = collectData.collectType;
		OnShow(collectData);
		foreach (IOverlay overlay in Overlay())
		{
			overlay.Show();
		}
	}

	protected virtual void OnShow(ICollectData collectData)
	{
	}

	protected virtual void OnClickObj(GameObject obj)
	{
	}

	protected virtual List<IOverlay> Overlay()
	{
		return new List<IOverlay>();
	}

	public int GetCollectID()
	{
		return collectData != null ? collectData.collectID : -1;
	}

	// The team slot the card stands for; cards outside a team have none.
	public virtual int GetSlot()
	{
		return -1;
	}
}
