// The arena battle's statistics: a row for each hero of the player's team with what the battle left of it and what it did, and a button on to the main screen.
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.main.view
{
	public class StatisticsPopup : BasePopup
	{
		public HeroStatisticsView[] rows;
		public ButtonView mainBtn;

		protected override MethodClickAndroidBack MethodClickAndroidBack()
		{
			return global::MethodClickAndroidBack.Close;
		}

		// Rows past the team's last hero are left empty. No battle of this code base casts a bonus effect, so none is counted.
		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			List<HeroData> heroes = Service.Get<GameStaticData>().startPvPParameter.myTeamTelvoDexager.GetListMemberData();
			PvpDamageManager battle = Service.Get<PvpDamageManager>();
			for (int i = 0; i < rows.Length; i++)
			{
				if (i >= heroes.Count)
				{
					rows[i].Hide();
					continue;
				}
				int heroID = heroes[i].heroID;
				rows[i].Show(heroes[i], battle.GetDamagePercent(heroID, i, true), battle.GetSkillCount(heroID, i, true), 0, battle.GetHpPercent(heroID, i, true));
			}
			Utils.CheckAndLoadAllAtlasInObject(gameObject);
		}
	}
}
