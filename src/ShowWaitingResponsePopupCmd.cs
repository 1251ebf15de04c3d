// Opens or closes the wait for a server reply; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;

public class ShowWaitingResponsePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public bool show { get; set; }

	public override void Execute()
	{
		if (show)
		{
			BasePopup popup = GetInstance<BasePopup>();
			if (popup != null)
			{
				NGUITools.SetActive(popup.gameObject, true);
			}
		}
		else
		{
			if (injectionBinder.GetBinding<BasePopup>("WaitingResponsePopup") != null)
			{
				BasePopup popup = injectionBinder.GetInstance<BasePopup>("WaitingResponsePopup");
				if (popup != null)
				{
					popup.Hide();
				}
			}
		}
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/WaitingResponsePopup";
	}

	protected override string GetInjectName()
	{
		return "WaitingResponsePopup";
	}
}
