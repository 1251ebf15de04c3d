// Opens the popup where the player picks how to log in.

public class ShowChoosePlatformPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<ChoosePlatformPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ChoosePlatformPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
