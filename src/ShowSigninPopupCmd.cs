// Opens the sign-in popup with the name and password to fill in, or closes it.
public class ShowSigninPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowSignInPoupParamter parameter { get; set; }

	public override void Execute()
	{
		if (parameter.show)
		{
			GetInstance<SignInPopup>().Show(parameter);
		}
		else
		{
			if (injectionBinder.GetBinding<SignInPopup>("SignInPopup") != null)
			{
				SignInPopup popup = injectionBinder.GetInstance<SignInPopup>("SignInPopup");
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
