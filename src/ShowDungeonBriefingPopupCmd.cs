// Opens the briefing of the chosen dungeon.

public class ShowDungeonBriefingPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<DungeonBriefingPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/DungeonBriefingPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
