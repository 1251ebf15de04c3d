// Opens the offline mode rules.

public class ShowOfflinemodeRulePopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		// Show takes no argument, so this command hands nothing from its caller to the rules
		// popup.
		GetInstance<OfflineModeRulePopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/OfflineModeRulePopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
