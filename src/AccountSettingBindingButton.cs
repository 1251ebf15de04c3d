// A social login's button in the account settings: marked while the account signs in through it; a guest's tap offers to bind the account to it.
using drataTo.Utils.Core;
using rot.main.login;
using rot.main.signals;
using strange.extensions.mediation.impl;
using UnityEngine;

public class AccountSettingBindingButton : View
{
	public LoginType type;
	public GameObject bound;

	[Inject]
	public ShowUserBindingPopupSignal showUserBindingPopupSignal { get; set; }

	void OnEnable()
	{
		CheckData();
	}

	public void CheckData()
	{
		NGUITools.SetActive(bound, Service.Get<LoginTelvoDexager>().LoginType == type);
	}

	void OnClick()
	{
		if (Service.Get<LoginTelvoDexager>().LoginType == LoginType.Guest) showUserBindingPopupSignal.Dispatch(type);
	}
}
