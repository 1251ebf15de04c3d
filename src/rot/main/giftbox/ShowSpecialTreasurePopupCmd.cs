// Opens the special treasure packs as a queued notice; closing them goes on with the queue.
namespace rot.main.giftbox
{
	public class ShowSpecialTreasurePopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public ShowPopupNotifyParameter parameter { get; set; }

		public override void Execute()
		{
			GetInstance<SpecialTreasurePopup>().Show(parameter);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Event/SpecialTreasurePopup";
		}

		protected override string GetInjectName()
		{
			return string.Empty;
		}
	}
}
