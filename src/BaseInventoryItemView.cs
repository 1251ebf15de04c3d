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

	// A card whose item view is replaced keeps its listener: the old view stops answering its clicks.
	protected override void OnDestroy()
	{
		UIEventListener listener = GetComponent<UIEventListener>();
		if (listener != null) listener.onClick -= OnClickObj;
		base.OnDestroy();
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
