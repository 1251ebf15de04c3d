// Opens the gifts just collected, with the texts and the close callback of the caller.
using rot.main.view;

public class ShowCollectGiftPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public CollectGiftParameter parameter { get; set; }

	public override void Execute()
	{
		GetInstance<CollectGiftPopup>().Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/CollectGiftPopup";
	}

	protected override string GetInjectName()
	{
		return "CollectGiftPopup";
	}
}
