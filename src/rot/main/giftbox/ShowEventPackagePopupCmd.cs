// Opens the event package as a queued notice; closing it goes on with the queue.
namespace rot.main.giftbox
{
	public class ShowEventPackagePopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public ShowPopupNotifyParameter parameter { get; set; }

		public override void Execute()
		{
			GetInstance<EventPackagePopup>().Show(parameter);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Event/EventPackagePopup";
		}

		protected override string GetInjectName()
		{
			return string.Empty;
		}
	}
}
