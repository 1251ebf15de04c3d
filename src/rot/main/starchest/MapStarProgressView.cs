/*
 * Shows star progress for one map and difficulty: a fill bar, the star count, a completed label
 * and a row of chest slots. mapId and difficulty hold the state. Changing either, or both through
 * MoveToMapWithDungeonId, calls UpdateData. UpdateData refreshes mapStar first, because
 * UpdateProgress reads it, and then redraws the bar and the chests. Init takes the starting map
 * from the current dungeon or, when there is none, from the highest unlocked scenario. The view is
 * active only in NORMAL mode.
 */
using rot.main.telvodexager;
using rot.main.starchest;
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.starchest
{
	public class MapStarProgressView : strange.extensions.mediation.impl.View {

		public UIProgressBar bar;
		public UILabel lb_star;
		public UILabel lb_completed;

		private StarChestView[] chest;
		private DungeonMode mode;
		private int mapStar;
		/// <summary>
		/// Map 1 on NORMAL is used until Init or a signal changes it.
		/// </summary>
		private int mapId = 1;
		private MapDifficulty difficulty = MapDifficulty.NORMAL;

		void Awake()
		{
			chest = GetComponentsInChildren<StarChestView>();
		}

		public void Init()
		{
			StarChestTelvoDexager starChestTelvoDexager = Service.Get<StarChestTelvoDexager>();
			DungeonInfo dungeonInfo = Service.Get<DungeonData>().CurrentDungeon;
			DungeonMode mode = DungeonMode.NORMAL;

			if(dungeonInfo != null)
			{
				mode = dungeonInfo.mode;
			}

			// With no current dungeon, the highest unlocked NORMAL scenario supplies the dungeon.
			if(dungeonInfo == null)
			{
				ScenarioProgress scenarioProgress = Service.Get<WorldMapData>().GetHighestUnlockedScenario(mode);
				dungeonInfo = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(scenarioProgress.scenarioId);
			}

			ChangeScenarioMode(dungeonInfo.mode);
			// Each Change call runs UpdateData, so Init refreshes twice; the first refresh uses
			// the new map with the old difficulty.
			ChangeMapRegion(starChestTelvoDexager.GetMapId(dungeonInfo.id));
			ChangeMapDifficulty(starChestTelvoDexager.GetMapDifficulty(dungeonInfo.id));
		}

		public void UpdateData()
		{
			UpdateMapStar();
			UpdateProgress();
			InitChest();
		}

		void InitChest()
		{
			List<ScenarioStarChestInfo> chestBoxInfos = Service.Get<StarChestTelvoDexager>().GetMapChestInfos(mapId, difficulty);

			// Slots beyond the number of chest infos are hidden.
			for(int i = 0; i < chest.Length; i++)
			{
				if(i < chestBoxInfos.Count)
				{
					StarChestStatus chestStatus = Service.Get<StarChestTelvoDexager>().GetChestStatus(chestBoxInfos[i]);
					chest[i].Show(chestBoxInfos[i], chestStatus);
				}
				else
				{
					chest[i].Hide();
				}
			}
		}

		void UpdateProgress()
		{
			int maxMapStar = Service.Get<StarChestTelvoDexager>().MaxMapStar(mapId, difficulty);
			// Float division, so 12 of 30 stars fills the bar to 0.4.
			bar.value = ((float)mapStar)/((float)maxMapStar);
			lb_star.text = mapStar.ToString();
			// The completed text appears only once every chest of this map and difficulty has been
			// claimed.
			lb_completed.text = Service.Get<StarChestTelvoDexager>().HasClaimAllChestInMap(mapId, difficulty) ? LocalizationText.SCENARIO_STAR_CHEST_COMPLETED : string.Empty;
		}

		public void MoveToMapWithDungeonId(int dungeonId)
		{
			mapId = Service.Get<StarChestTelvoDexager>().GetMapId(dungeonId);
			difficulty = Service.Get<StarChestTelvoDexager>().GetMapDifficulty(dungeonId);
			UpdateData();
		}

		public void ChangeScenarioMode(DungeonMode mode)
		{
			if(mode == DungeonMode.NORMAL)
			{
				NGUITools.SetActive(gameObject, true);

			}
			else
			{
				NGUITools.SetActive(gameObject, false);
			}
		}

		public void ChangeMapDifficulty(MapDifficulty difficulty)
		{
			this.difficulty = difficulty;
			UpdateData();
		}

		public void ChangeMapRegion(int mapId)
		{
			this.mapId = mapId;
			UpdateData();
		}

		void UpdateMapStar()
		{
			mapStar = Service.Get<StarChestTelvoDexager>().GetMapStar(mapId, difficulty);
		}
	}
}
