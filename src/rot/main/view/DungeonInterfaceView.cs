/*
 * Dungeon HUD labels. Init writes the stage title, resets the gold shown to zero and hides the
 * mystic label. AddGold adds to that running count, and ShowMystic toggles the mystic label.
 */
namespace rot.main.view
{
    using rot.main.telvodexager;
    using drataTo.Utils.Core;
    using strange.extensions.mediation.impl;

	public class DungeonInterfaceView : View
    {
        public UILabel stageLb;
        public UILabel goldLb;
        public UILabel mysticLabel;
        private int gold;

        public void Init()
        {
            this.stageLb.text = this.GetStageName();
            this.gold = 0;
            this.goldLb.text = this.gold.ToString();
            this.ShowMystic(false, false);
        }

        public void AddGold(int amount)
        {
            gold += amount;
            this.goldLb.text = this.gold.ToString();
        }

        internal void ShowMystic(bool isAppear, bool isShow)
		{
			// A view without a mystic label skips this step.
			if (this.mysticLabel == null)
				return;
			
			NGUITools.SetActive(this.mysticLabel.gameObject, isShow);
			this.mysticLabel.text = isAppear? LocalizationText.SCENARIO_MYSTIC_CHEST_NOTI : string.Empty;
		}

        private string GetStageName()
        {
            var dungeon = Service.Get<DungeonData>().CurrentDungeon;
            string result;

			switch (Service.Get<GameModeData>().CurrentMode)
			{
				case GameMode.DAILY:
					string mapId =Service.Get<ConfigManager>().GetDungeonConfig().GetMap(dungeon.mapID).name;
					result = "[i]" + Localization.Get(mapId) + " " + Localization.Get(dungeon.name) + "[-]";
					break;
				default:
					// Outside daily mode, the second space-separated word of the dungeon name must
					// parse as an integer; a name like "Stage 7" gives 7, which fills the
					// localized pattern along with the map id.
					int num = int.Parse(dungeon.name.Split(' ')[1]);
					result = string.Format(dungeon.eliteModeID > 0 ? Localization.Get("ELITE") : Localization.Get("STAGE"), dungeon.mapID, num);
					break;
			}   

            return result;
        }
    }
}
