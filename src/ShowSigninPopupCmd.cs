// Opens or closes the sign-in popup; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;

public class ShowSigninPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowSignInPoupParamter parameter { get; set; }

	public override void Execute()
	{
		if (parameter.show)
		{
			BasePopup popup = GetInstance<BasePopup>();
			if (popup != null)
			{
				NGUITools.SetActive(popup.gameObject, true);
			}
		}
		else
		{
			if (injectionBinder.GetBinding<BasePopup>("SignInPopup") != null)
			{
				BasePopup popup = injectionBinder.GetInstance<BasePopup>("SignInPopup");
				if (popup != null)
				{
					popup.Hide();
				}
			}
		}
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/SignInPopup";
	}

	protected override string GetInjectName()
	{
		return "SignInPopup";
	}
}
