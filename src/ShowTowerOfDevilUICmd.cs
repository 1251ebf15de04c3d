// Opens the Tower of Devils screen on the highest open tower and floor.

public class ShowTowerOfDevilUICmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<TowerOfDevilUI>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/TowerOfDevilUI";
	}

	protected override string GetInjectName()
	{
		return "TowerOfDevilUI";
	}
}
