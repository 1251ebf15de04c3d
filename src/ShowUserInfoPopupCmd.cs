// Opens the player profile.

public class ShowUserInfoPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		// A bare Show call: this command passes no user or profile data to the popup.
		GetInstance<UserInfoPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/UserInfoPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
