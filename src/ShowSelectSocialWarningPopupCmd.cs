// Opens the warning shown before the social account's data is chosen over the guest's.

public class ShowSelectSocialWarningPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowSelectSocialDataWarningPopupParameter parameter { get; set; }

	public override void Execute()
	{
		GetInstance<SelectSocialDataWarningPopup>().Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/SelectSocialDataWarningPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
