/*
 * Shows the socket gem added info popup with the injected parameters; its inject name is the
 * prefab's file name rather than an empty string, and it uses the UI_2 camera.
 */
using UnityEngine;
using rot.main.telvodexager;

namespace rot.command
{
    public class ShowSocketGemAddedInfoPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public ShowSocketGemAddedInfoParameters gem { get; set; }

        public override void Execute()
        {
            SocketGemAddedInfoPopup popup = GetInstance<SocketGemAddedInfoPopup>();
            popup.Show(gem);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/SocketGem/SocketGemAddedInfoPopup";
        }

        protected override string GetInjectName()
        {
            return "SocketGemAddedInfoPopup";
        }

        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
