// Opens the gem shop; the delegate runs when it is left.

public class ShowGemShopCmd : BaseShowPopupCmd
{
	[Inject]
	public EventDelegate exitEvent { get; set; }

	public override void Execute()
	{
		GetInstance<GemShopPopup>().Show(exitEvent);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Shop/GemShopPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
