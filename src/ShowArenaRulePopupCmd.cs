// Opens the arena rules.

public class ShowArenaRulePopupCmd : BaseShowPopupCmd
{
	/// <summary>
	/// Gets the rules popup through GetInstance and shows it at once, passing no parameter.
	/// </summary>
	public override void Execute()
	{
		GetInstance<ArenaRulePopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Arena/ArenaRulePopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
