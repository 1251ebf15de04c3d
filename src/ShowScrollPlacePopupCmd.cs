// Opens where a combine scroll can be found.

public class ShowScrollPlacePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int scrollId { get; set; }

	public override void Execute()
	{
		GetInstance<ScrollPlacePopup>().Show(scrollId);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/ScrollPlacePopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
