// Base of the team-editing views: a tap on a slot picks that slot for the team-modify mask; entering an add or swap mode turns the mask on and cancelling turns it off.
using System.Collections.Generic;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;

public abstract class TeamEditView : View
{
	// The slot objects, in slot order.
	protected abstract GameObject[] GameObjectClick();

	public abstract CardViewType GetCardViewType(GameObject o, out int slot);

	protected abstract UIWidget GetInventoryCenterPoint();

	protected abstract bool CheckServer();

	// Hands the edit state this view and its slots, and hooks a tap on each slot.
	protected void UpdateGameObj()
	{
		ModifyTeamCacheData cache = Service.Get<ModifyTeamCacheData>();
		cache.teamEditView = this;
		cache.ListSlotObject = new Dictionary<int, GameObject>();
		GameObject[] slots = GameObjectClick();
		for (int i = 0; i < slots.Length; i++)
		{
			int slot = i;
			cache.ListSlotObject[slot] = slots[i];
			UIEventListener.Get(slots[i]).onClick += o => Service.Get<ModifyTeamCacheData>().OnSelectTeamSlot(slot);
		}
	}

	public void AddHeroMode()
	{
		EnterMode();
	}

	public void SwapHeroMode()
	{
		EnterMode();
	}

	public void CancelChangeTeam()
	{
		Service.Get<ModifyTeamCacheData>().Reset();
	}

	void EnterMode()
	{
		ModifyTeamCacheData cache = Service.Get<ModifyTeamCacheData>();
		cache.Enable = true;
		cache.InventoryCenterPoint = GetInventoryCenterPoint();
		cache.CheckServer = CheckServer();
	}
}
