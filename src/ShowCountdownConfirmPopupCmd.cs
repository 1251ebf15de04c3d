// Opens a question that waits a limited time, with the callbacks of its two buttons.
public class ShowCountdownConfirmPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public CountdownConfirmParameter parameter { get; set; }

	public override void Execute()
	{
		GetInstance<CountdownConfirmPopup>().Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/CountdownConfirmPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
