// Opens a question to confirm, with the callbacks its two buttons run.
public class ShowConfirmPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ConfirmPopupParameter parameter { get; set; }

	public override void Execute()
	{
		GetInstance<ConfirmPopup>().Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return "ConfirmPopup";
	}
}
