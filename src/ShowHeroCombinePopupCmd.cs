// Opens the combining of a hero, with that hero chosen first.
public class ShowHeroCombinePopupCmd : BaseShowPopupCmd
{
	[Inject]
	public int collectID { get; set; }

	public override void Execute()
	{
		GetInstance<HeroCombinePopup>().Show(collectID);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/HeroCombinePopup";
	}

	protected override string GetInjectName()
	{
		return "HeroCombinePopup";
	}
}
