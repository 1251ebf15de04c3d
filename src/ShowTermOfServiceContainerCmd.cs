// Opens the screen where the player agrees to the terms of service before starting.

public class ShowTermOfServiceContainerCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<TermOfServiceContainer>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/TermOfServiceContainer";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
