// Opens the start screen: the current server and the start button.

public class ShowStartGameContainerCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<StartGameContainer>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/StartGameContainer";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
