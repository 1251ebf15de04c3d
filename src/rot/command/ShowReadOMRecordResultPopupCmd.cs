// Opens the keys got from reading the mine defense records; OK runs the caller's callback.
namespace rot.command
{
    public class ShowReadOMRecordResultPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public int keys { get; set; }

        [Inject]
        public EventDelegate onOk { get; set; }

        public override void Execute()
        {
            GetInstance<ReadOMRecordResultPopup>().Show(keys, onOk);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Popup/ReadOMRecordResultPopup";
        }

        protected override string GetInjectName()
        {
            return "ReadOMRecordResultPopup";
        }
    }
}
