// Keeps the enabled popups in the order they opened, tells which is highest, and gives it the Android back key.
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

public class PopupManager
{
	readonly List<BasePopup> popups = new List<BasePopup>();
	readonly Dictionary<BasePopup, BasePopup> previous = new Dictionary<BasePopup, BasePopup>();
	int checkedFrame = -1;
	BasePopup keyOwner;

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

	// True on a frame in which the back key went down, for the popup highest at that frame's first check; a popup that
	// checks for itself (its back method None) gets it too while that one is still highest.
	public bool TakeBackKey(BasePopup popup, bool checksItself)
	{
		if (!Input.GetKeyDown(KeyCode.Escape))
		{
			return false;
		}
		if (checkedFrame != Time.frameCount)
		{
			checkedFrame = Time.frameCount;
			keyOwner = GetPopupHighest();
		}
		return popup == keyOwner || checksItself && IsHighestPopup(keyOwner);
	}
}
