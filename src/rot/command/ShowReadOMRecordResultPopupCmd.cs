// Opens the keys got from reading the mine defense records; the popup itself is not in this code base, so its prefab is opened as it stands.
using UnityEngine;

namespace rot.command
{
    public class ShowReadOMRecordResultPopupCmd : BaseShowPopupCmd
    {
        public override void Execute()
        {
            BasePopup popup = GetInstance<BasePopup>();
            if (popup != null)
            {
                NGUITools.SetActive(popup.gameObject, true);
            }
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
