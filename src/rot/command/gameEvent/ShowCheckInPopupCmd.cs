// Opens the check-in popup; closing it goes on with the notify queue.
namespace rot.command.gameEvent
{
    public class ShowCheckInPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public ShowPopupNotifyParameter parameter { get; set; }

        public override void Execute()
        {
            CheckInPopup popup = GetInstance<CheckInPopup>();
            popup.Show(parameter.onContinueQueue);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/CheckInPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }
    }
}
