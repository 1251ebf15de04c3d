// Base of the game's popups: registers with the PopupManager while enabled, hides, goes back, and answers the Android back key.
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using UnityEngine;

public abstract class BasePopup : View
{
	protected override void Awake()
	{
		base.Awake();
		if (AutoInitAtlas())
		{
			InitAtlas();
		}
	}

	// Loads the atlases the popup's sprites name.
	protected void InitAtlas()
	{
		Utils.CheckAndLoadAllAtlasInObject(gameObject);
	}

	// Unity's OnEnable; subclasses hook onEnable instead.
	void OnEnable()
	{
		Service.Get<PopupManager>().Add(this);
		onEnable();
	}

	protected virtual void onEnable()
	{
	}

	protected virtual void OnDisable()
	{
		Service.Get<PopupManager>().Remove(this);
	}

	void LateUpdate()
	{
		if (Service.Get<PopupManager>().TakeBackKey(this, MethodClickAndroidBack() == global::MethodClickAndroidBack.None))
		{
			OnAndroidBack();
		}
	}

	// Whether Awake loads the atlases the popup's sprites name; popups that fill their slots later load them by hand.
	protected virtual bool AutoInitAtlas()
	{
		return true;
	}

	// What the Android back key does to this popup when it is the highest: Back, Close or nothing (None: the popup checks for itself).
	protected abstract MethodClickAndroidBack MethodClickAndroidBack();

	protected virtual void OnAndroidBack()
	{
		switch (MethodClickAndroidBack())
		{
			case global::MethodClickAndroidBack.Back:
				BackPopup();
				break;
			case global::MethodClickAndroidBack.Close:
				Hide();
				break;
		}
	}

	public virtual void Hide()
	{
		NGUITools.SetActive(gameObject, false);
	}

	// The same, as a click listener.
	public void Hide(GameObject o)
	{
		Hide();
	}

	// Hides this popup and shows again the popup that was highest when it opened, if that one was hidden meanwhile.
	protected void BackPopup(GameObject o = null)
	{
		BasePopup previous = Service.Get<PopupManager>().GetPrevious(this);
		Hide();
		if (previous != null && !NGUITools.GetActive(previous.gameObject))
		{
			NGUITools.SetActive(previous.gameObject, true);
		}
	}
}
