// Opens the hero a combine or a gift gave; close runs the caller's callback.
using rot.main.signals;

public class ShowHeroCombineResultPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public HeroCombineResultParameter parameter { get; set; }

	public override void Execute()
	{
		GetInstance<HeroCombineResultPopup>().Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/HeroCombineResultPopup";
	}

	protected override string GetInjectName()
	{
		return "HeroCombineResultPopup";
	}
}
