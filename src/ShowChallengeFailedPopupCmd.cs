// Opens the notice of a failed challenge; close goes on with the notice queue.
public class ShowChallengeFailedPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowPopupNotifyParameter parameter { get; set; }

	public override void Execute()
	{
		GetInstance<ChallengeFailedPopup>().Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ChallengeFailedPopup";
	}

	protected override string GetInjectName()
	{
		return "ChallengeFailedPopup";
	}
}
