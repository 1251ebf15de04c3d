// Opens the event popup.
namespace rot.command.gameEvent
{
    public class ShowEventPopupCmd : BaseShowPopupCmd
    {
        public override void Execute()
        {
            EventPopup popup = GetInstance<EventPopup>();
            // Shown with no arguments; the command takes no injected data and keeps the base
            // class's camera, unlike the received-gift commands beside it.
            popup.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Event/EventPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }
    }
}
