/*
 * Shows the summon result popup with the injected SummonHeroResultParameter; besides the prefab
 * path and a matching inject name, it overrides IsSetChildLayer to return false, where the other
 * commands here keep the base class default.
 */
using UnityEngine;

namespace rot.command
{
    public class ShowSummonResultPopupCmd : BaseShowPopupCmd
    {
        [Inject]
        public SummonHeroResultParameter param { get; set; }

        public override void Execute()
        {
            var popup = GetInstance<SummonResultPopup>();
            popup.Show(param);
        }

        protected override string GetAssetPath()
        {
            return "GUIPrefabs/Summon/SummonResultPopup";
        }

        protected override string GetInjectName()
        {
            return "SummonResultPopup";
        }

        protected override bool IsSetChildLayer()
        {
            return false;
        }
    }
}
