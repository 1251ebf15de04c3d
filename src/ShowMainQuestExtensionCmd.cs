// Opens the main quest panel.

public class ShowMainQuestExtensionCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		// Passes the whole notify parameter on, so the panel receives both the queue's continue
		// and break callbacks.
		GetInstance<MainQuestExtension>().Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/MainQuestExtension";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
