// Opens the choice between the social and the guest account's data.

public class ShowUserDataSelectionPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public PromptData[] promptDatas { get; set; }

	public override void Execute()
	{
		GetInstance<UserDataSelectionPopup>().Show(promptDatas);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/UserDataSelectionPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
