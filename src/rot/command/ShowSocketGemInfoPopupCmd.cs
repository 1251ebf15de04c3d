/*
 * Shows the socket gem info popup for the injected GemCollectData; the second Show argument is a
 * new two-element int array, so both entries are zero. The overrides give the prefab path, the
 * prefab name as inject name and the UI_2 camera.
 */
using UnityEngine;
using rot.main.telvodexager;

namespace rot.command
{
	public class ShowSocketGemInfoPopupCmd : BaseShowPopupCmd 
	{
        [Inject]
        public GemCollectData collectData { get; set; }

        public override void Execute()
        {
            SocketGemInfoPopup popup = GetInstance<SocketGemInfoPopup>();
            popup.Show(collectData, new int[2]);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/SocketGem/SocketGemInfoPopup";
        }

        protected override string GetInjectName()
        {
            return "SocketGemInfoPopup";
        }

        protected override PopupCamera GetCamera()
        {
            return PopupCamera.UI_2;
        }
	}
}
