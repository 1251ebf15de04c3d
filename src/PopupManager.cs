// Keeps the enabled popups in the order they opened, tells which is highest, and gives it the Android back key.
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

public class PopupManager
{
	readonly List<BasePopup> popups = new List<BasePopup>();
	readonly Dictionary<BasePopup, BasePopup> previous = new Dictionary<BasePopup, BasePopup>();
	int checkedFrame = -1;

	public PopupManager()
	{
		Service.Set<PopupManager>(this);
	}

	public void Add(BasePopup popup)
	{
		popups.Remove(popup);
		previous[popup] = GetPopupHighest();
		popups.Add(popup);
	}

	public void Remove(BasePopup popup)
	{
		popups.Remove(popup);
		previous.Remove(popup);
	}

	public BasePopup GetPopupHighest()
	{
		popups.RemoveAll(p => p == null);
		return popups.Count > 0 ? popups[popups.Count - 1] : null;
	}

	public bool IsHighestPopup(BasePopup popup)
	{
		return popup != null && GetPopupHighest() == popup;
	}

	public BasePopup GetPrevious(BasePopup popup)
	{
		BasePopup p;
		return previous.TryGetValue(popup, out p) && p != null ? p : null;
	}

	// True once a frame in which the back key went down, for the highest popup only.
	public bool TakeBackKey(BasePopup popup)
	{
		if (checkedFrame == Time.frameCount || !Input.GetKeyDown(KeyCode.Escape) || !IsHighestPopup(popup))
		{
			return false;
		}
		checkedFrame = Time.frameCount;
		return true;
	}
}
