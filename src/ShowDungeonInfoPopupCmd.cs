// Opens the information of the chosen dungeon.

public class ShowDungeonInfoPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<DungeonInfoView>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/DungeonInfoView";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
