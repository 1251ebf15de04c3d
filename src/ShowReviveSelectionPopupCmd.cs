// Opens the timed revive offer when the team falls in a dungeon.

public class ShowReviveSelectionPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		ReviveSelectionView popup = GetInstance<ReviveSelectionView>();
		popup.Init();
		popup.Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ReviveSelectionView";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
