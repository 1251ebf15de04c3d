/*
 * Shows the register popup: Execute gets a RegisterPopup through the base class's GetInstance and
 * calls Show with no argument, while the overrides return its prefab path and an empty inject
 * name.
 */
using Assets.Scripts.command;
using rot.main.telvodexager;
using rot.utils;
using UnityEngine;

namespace Assets.Scripts.command
{
    public class ShowRegisterPopupCommand : BaseShowPopupCmd
    {
    
        public ShowRegisterPopupCommand()
        {
            
        }

        public override void Execute()
        {
            var popup = GetInstance<RegisterPopup>();
            popup.Show();
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Popup/RegisterPopup";
        }

        protected override string GetInjectName()
        {
            return string.Empty;
        }
    }
}
