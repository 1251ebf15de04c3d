// Opens the result of a hero rank-up.

public class ShowRankupResultPopupCmd : BaseShowPopupCmd
{
	/// <summary>
	/// The injected rank-up result goes to the popup as it is; this command reads none of its
	/// fields.
	/// </summary>
	[Inject]
	public RankupResultParameters parameters { get; set; }

	public override void Execute()
	{
		GetInstance<RankupResultPopup>().Show(parameters);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/RankupResultPopup";
	}

	protected override string GetInjectName()
	{
		return string.Empty;
	}
}
