/*
 * VipRuleModeHeader is a two-label row component that the rule views use for headers and data rows
 * alike. On Start, VipRuleModePointView loads the VIP point entries for its mode type. It adds one
 * header row titled for that mode with a VIP point column, then one row per entry showing a cost
 * with an icon and the points earned. Finally it repositions the table. VipRulePointView only
 * exposes two labels.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.config;

namespace rot.main.view {
    public class VipRuleModeHeader : MonoBehaviour {
        public UILabel lb1;
        public UILabel lb2;

        /// <summary>
        /// Only point rows set this icon. Show leaves it unchanged.
        /// </summary>
        public UISprite unitIcon;
        
        public void Show(string header1, string header2) {
            lb1.text = header1;
            lb2.text = header2;
        }
    }

    public class VipRuleModePointView : MonoBehaviour {
        public VipPointByModeType type;
        public UITable container;

        void Start() {
            // The mode type set on the component decides which config entries and titles are used.
            VipPointByModeInfo[] vPoints = Service.Get<ConfigManager>().GetSecondVipConfig().GetVipPointByMode(type);
            InitHeader();
            InitPoints(vPoints);
            // Reposition runs after every row has been added so the table lays them all out at
            // once.
            container.Reposition();
        }

        void InitHeader() {
            GameObject prefab = Resources.Load("GUIPrefabs/VIP/VipRuleModeHeader") as GameObject;
            VipRuleModeHeader header = NGUITools.AddChild(container.gameObject, prefab).GetComponent<VipRuleModeHeader>();
            // A type not listed below leaves the first header title empty.
            string hTitle1 = string.Empty;
            string hTitle2 = LocalizationText.VIP_POINT_UPCASE;
            switch(type) {
                case VipPointByModeType.Scenario:
                    hTitle1 = LocalizationText.VIP_SCENARIO_TITLE;
                    break;
                case VipPointByModeType.EliteScenario:
                    hTitle1 = LocalizationText.VIP_ELITE_SCENARIO_TITLE;
                    break;
                case VipPointByModeType.Tower:
                    hTitle1 = LocalizationText.VIP_TOWER_TITLE;
                    break;
                case VipPointByModeType.Arena:
                    hTitle1 = LocalizationText.VIP_ARENA_TITLE;
                    break;
                case VipPointByModeType.Gem:
                    hTitle1 = LocalizationText.VIP_GEM_TITLE;
                    break;
            }

            header.Show(hTitle1, hTitle2);
        }

        void InitPoints(VipPointByModeInfo[] vPoints) {
            GameObject prefab = Resources.Load("GUIPrefabs/VIP/VipRulePointView") as GameObject;
            for(int i = 0; i < vPoints.Length; i++) {
                // The point prefab's rows are read through VipRuleModeHeader, not
                // VipRulePointView.
                VipRuleModeHeader point = NGUITools.AddChild(container.gameObject, prefab).GetComponent<VipRuleModeHeader>();
                ConstantConfig config = Service.Get<ConfigManager>().GetConstantConfig();
                string title1 = string.Empty;
                string title2 = Utils.NumberFormat(vPoints[i].vipPoint);

                switch(type) {
                    case VipPointByModeType.Scenario:
                        // The cost text is the bracketed difficulty followed by the key count. For
                        // example, with dungeonKeyRequired 6 it is "(<normal text>) 6".
                        title1 = GetDifficulty(vPoints[i].diffType) + config.dungeonKeyRequired;
                        point.unitIcon.spriteName = Utils.GetDungeonKeyIcon(point.unitIcon);
                        break;
                    case VipPointByModeType.EliteScenario:
                        title1 = GetDifficulty(vPoints[i].diffType) + config.eliteModeKeyRequired;
                        point.unitIcon.spriteName = Utils.GetDungeonKeyIcon(point.unitIcon);
                        break;
                    case VipPointByModeType.Tower:
                        // Tower, arena and gem rows show a cost of 1 unit beside their own icons.
                        title1 = "1";
                        point.unitIcon.spriteName = Utils.GetTowerKeyIcon(point.unitIcon);
                        break;
                    case VipPointByModeType.Arena:
                        title1 = "1";
                        point.unitIcon.spriteName = Utils.GetArenaKeyIcon(point.unitIcon);
                        break;
                    case VipPointByModeType.Gem: 
                        title1 = "1";
                        point.unitIcon.spriteName = Utils.GetGemPackIcon(point.unitIcon);
                        break;
                }
                point.Show(title1, title2);
            }
        }

        void InitGemPoint(GameObject prefab) {
            VipRuleModeHeader point = NGUITools.AddChild(container.gameObject, prefab).GetComponent<VipRuleModeHeader>();
            float rate = Service.Get<SecondVipTelvoDexager>().GetVpConvertToGemRate();
            string title1 = "1";
            // Shows how many points one gem corresponds to. For example, rate 0.1 gives 1/0.1 =
            // 10, and rate 0.3 gives 3.33, truncated to 3. A rate of 0 or below shows 0.
            string title2 = Utils.NumberFormat((int)(rate > 0 ? (1f / rate) : 0));
            point.Show(title1, title2);
            point.unitIcon.spriteName = Utils.GetGemPackIcon(point.unitIcon);
        }

        /// <summary>
        /// Returns "(" + difficulty name + ") ", where the trailing space separates it from the key
        /// count. An unmatched difficulty yields "() ".
        /// </summary>
        string GetDifficulty(VipPointByModeDifficulty diff) {
            string d = "(";
            switch(diff) {
                case VipPointByModeDifficulty.Casual:
                    d += LocalizationText.MAP_LEVEL_NORMAL;
                    break;
                case VipPointByModeDifficulty.Advanced:
                    d += LocalizationText.MAP_LEVEL_HARD;
                    break;
                case VipPointByModeDifficulty.Legendary:
                    d += LocalizationText.MAP_LEVEL_HELL;
                    break;
            }
            d += ") ";
            return d;
        }
    }

    public class VipRulePointView : MonoBehaviour {
        public UILabel lb1;
        public UILabel lb2;
    }
}
