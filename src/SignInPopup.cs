using UnityEngine;

using drataTo.Utils.Core;

using rot.main.login;
using rot.main.telvodexager;

/// <summary>
/// Signs in with a TelroLio account by the name and password typed (or filled in by the register
/// popup); the register button opens the register popup instead.
/// </summary>
public class SignInPopup : BasePopup
{
	public UIInput inputUserName;
	public UIInput inputPassword;
	public GameObject btnLogin;
	public GameObject btnRegister;

	protected override void Awake()
	{
		base.Awake();
		UIEventListener.Get(btnLogin).onClick += Login;
		UIEventListener.Get(btnRegister).onClick += Register;
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Back;
	}

	public void Show(ShowSignInPoupParamter parameter)
	{
		NGUITools.SetActiveSelf(gameObject, true);
		inputUserName.value = parameter.userName;
		inputPassword.value = parameter.password;
	}

	private void Login(GameObject o)
	{
		Service.Get<LoginTelvoDexager>().Login(LoginType.TelroLios, true, inputUserName.value, inputPassword.value);
	}

	private void Register(GameObject o)
	{
		Hide();
		Service.Get<SignalManager>().showRegisterPopupSignal.Dispatch();
	}
}
