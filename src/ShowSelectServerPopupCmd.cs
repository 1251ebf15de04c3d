// Opens the server list.

public class ShowSelectServerPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		// Show takes no argument here; the server list gets nothing from this command.
		GetInstance<SelectServerPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/SelectServerPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
