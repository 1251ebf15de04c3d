// Opens the level-up popup; confirming it goes on with the popup queue.

public class ShowUserLevelUpPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		GetInstance<UserLevelUpPopup>().Show(parameter.onContinueQueue);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/UserLevelUpPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
