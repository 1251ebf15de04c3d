// Opens the warning that a hero still wears equipment, with the callbacks of its two buttons.
public class ShowHeroEquipmentUsingPopupCmd : BaseShowPopupCmd
{
	[Inject]
	public ShowHeroEquipmentUsingParameter parameter { get; set; }

	public override void Execute()
	{
		GetInstance<HeroEquipmentUsingPopup>().Show(parameter);
	}

	protected override string GetAssetPath()
	{
		return "GUIPrefabs/Popup/HeroEquipmentUsingPopup";
	}

	protected override string GetInjectName()
	{
		return "HeroEquipmentUsingPopup";
	}
}
