/*
 * Shows the socket gem equip popup, handing the injected ShowSocketGemEquipParameters to Show; the
 * overrides return its prefab path under GUIPrefabs/SocketGem, an inject name equal to the prefab
 * name and the UI_2 camera.
 */
using rot.main.telvodexager;
using UnityEngine;

namespace rot.command
{
    public class ShowSocketGemEquipPopupCmd : BaseShowPopupCmd
    {

        [Inject]
        public ShowSocketGemEquipParameters param { get; set; }

        public override void Execute()
        {
            SocketGemEquipPopup popup = GetInstance<SocketGemEquipPopup>();
            popup.Show(param);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/SocketGem/SocketGemEquipPopup";
        }

        protected override string GetInjectName()
        {
            return "SocketGemEquipPopup";
        }

        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
    }
}
