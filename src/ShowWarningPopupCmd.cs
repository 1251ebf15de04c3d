// Opens a warning with the text it is given.
public class ShowWarningPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public string text { get; set; }

	public override void Execute()
	{
		GetInstance<WarningPopup>().Show(text);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/WarningPopup";
	}

	protected override string GetInjectName()
	{
		return "WarningPopup";
	}
}
