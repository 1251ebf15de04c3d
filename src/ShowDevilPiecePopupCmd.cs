// Opens the devil pieces collected for a tower.

public class ShowDevilPiecePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int towerID { get; set; }

	public override void Execute()
	{
		GetInstance<DevilPiecePopup>().Show(towerID);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/DevilPiecePopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
