// Opens the battle menu.

public class ShowBattleMenuPopupCmd : BaseShowPopupCmd
{
	/// <summary>
	/// Gets the battle menu popup through GetInstance and shows it with no parameter.
	/// </summary>
	public override void Execute()
	{
		GetInstance<BattleMenuPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/BattleMenuPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
