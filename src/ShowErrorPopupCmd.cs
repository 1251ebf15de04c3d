// Opens an error message with its button and the callback the button runs.
public class ShowErrorPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ErrorPopupParameter parameter { get; set; }

	public override void Execute()
	{
		GetInstance<ErrorPopup>().Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ErrorPopup";
	}

	protected override string GetInjectName()
	{
		return "ErrorPopup";
	}
}
