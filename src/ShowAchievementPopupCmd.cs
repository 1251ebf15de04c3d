// Opens the mission popup on the given tab (the tab type as its number).
using rot.main.config;

public class ShowAchievementPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int tab { get; set; }

	public override void Execute()
	{
		GetInstance<AchievementPopup>().Show((AchievementTabType)tab);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/AchievementPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
