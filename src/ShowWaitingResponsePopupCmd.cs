// Starts or ends the wait for a server reply; the popup blocks input once the wait outlasts the delay.
public class ShowWaitingResponsePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public bool show { get; set; }

	[Inject]
	public float delay { get; set; }

	public override void Execute()
	{
		if (show)
		{
			GetInstance<WaitingResponsePopup>().Show(delay);
		}
		else
		{
			if (injectionBinder.GetBinding<WaitingResponsePopup>("WaitingResponsePopup") != null)
			{
				WaitingResponsePopup popup = injectionBinder.GetInstance<WaitingResponsePopup>("WaitingResponsePopup");
				if (popup != null)
				{
					popup.Hide();
				}
			}
		}
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/WaitingResponsePopup";
	}

	protected override string GetInjectName()
	{
		return "WaitingResponsePopup";
	}
}
