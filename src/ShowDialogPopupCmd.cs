// Opens the story dialog popup with its lines.

public class ShowDialogPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public DialogInfos dialogInfos { get; set; }

	public override void Execute()
	{
		GetInstance<DialogPopup>().Show(dialogInfos);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/DialogPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
