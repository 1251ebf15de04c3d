// Opens the arena battle's statistics popup over the result.
using rot.main.view;

public class ShowStatisticsPopupCmd : BaseShowPopupCmd
{
	public override void Execute()
	{
		GetInstance<StatisticsPopup>().Show();
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/StatisticsPopup";
	}

	protected override string GetInjectName()
	{
		return "StatisticsPopup";
	}
}
