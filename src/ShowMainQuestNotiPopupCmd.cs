// Opens the notice of a new main quest; close goes on with the notice queue.
public class ShowMainQuestNotiPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		GetInstance<MainQuestNotiPopup>().Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/MainQuestNotiPopup";
	}

	protected override string GetInjectName()
	{
		return "MainQuestNotiPopup";
	}
}
