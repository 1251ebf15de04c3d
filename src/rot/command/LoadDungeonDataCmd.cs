/*
 * Prepares the registered DungeonData for the dungeon with the injected ID. It sets the current
 * dungeon, resets the scene index, loads the dungeon's scenes and the mob spawns of each scene,
 * and computes the mob maximum. It then picks the source team for the dungeon's mode, cuts it to
 * the allowed size and stores the result as a new team in GameStaticData.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using System.Collections.Generic;
using rot.main.telvodexager;

namespace rot.command
{
	public class LoadDungeonDataCmd : Command
	{
		public LoadDungeonDataCmd ()
		{
		}
		
		[Inject]
		public int dungeonID { get; set; }
		
		public override void Execute() {						
			DungeonData dungeonData = Service.Get<DungeonData>();
			
			dungeonData.CurrentDungeon = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon(dungeonID);
			
			// A value of -1 means no scene is current yet. LoadMapCmd treats a negative index as
			// having no dungeon scene and uses the blackboard map name instead.
			dungeonData.CurrentScenes = -1;
			dungeonData.scenes = Service.Get<ConfigManager>().GetDungeonConfig().GetScenes(dungeonData.CurrentDungeon.id, dungeonData.CurrentDungeon.maxScene);
			
			List<MobSpawnInfo> mobList = new List<MobSpawnInfo>();
			
			// Spawns from all scenes are joined in scene order into one array.
			for (int i = 0; i < dungeonData.scenes.Length; i++) {
				mobList.AddRange(
					Service.Get<ConfigManager>().GetMobSpawnConfig().FindMobSpawnsInScene(dungeonData.scenes[i].id));
			}

			dungeonData.mobSpawns = mobList.ToArray();
						
			dungeonData.CalculateMaxMobInDungeon();
			
			DungeonTeamTelvoDexager dManager = GetDungeonTeamTelvoDexager(dungeonData.CurrentDungeon.mode);
			List<HeroData> team = new List<HeroData>();
			
			// The team size defaults to the full source team.
			int numberHeroUse = dManager.GetListMemberData().Count;
			
			if (dungeonData.CurrentDungeon.mode == DungeonMode.ELITE) {
				rot.config.EliteModeInfo info = 
					Service.Get<ConfigManager>().GetEliteModeConfig().GetEliteModeInfo(dungeonData.CurrentDungeon.eliteModeID);
				
				if (info.ContainsQuestKey(rot.config.EliteModeQuestKey.TEAM_SIZE)) {
					// An elite dungeon with a TEAM_SIZE quest uses that quest's value as the team
					// size instead.
					numberHeroUse = (int) info.GetQuestInfo(rot.config.EliteModeQuestKey.TEAM_SIZE).value;
				}
			}
			
			// A source team of three or more members takes numberHeroUse members, and a smaller
			// team takes all of its members. For example, 5 members with TEAM_SIZE 2 gives 2
			// members, and a 2-member team gives 2 whatever the quest says.
			int sizeTemp = dManager.GetListMemberData().Count >= 3 ? numberHeroUse : dManager.GetListMemberData().Count;
			for (int i = 0; i < sizeTemp; i++) {
				team.Add(dManager.GetMemberData(i));
			}
						
			DungeonTeamTelvoDexager teamManager = new DungeonTeamTelvoDexager(false);
			teamManager.ChangeTeam(team);
			Service.Get<GameStaticData>().dungeonTeamTelvoDexager = teamManager;			
			Service.Get<SwitchMateTelvoDexager>().SetCurrentSelectMate("NOT_USE_MATE");
		}
		
		/// <summary>
		/// The GUARDIAN_CHALLENGE, MARKSMAN_CHALLENGE, BEAUTY_CHALLENGE and DEENSE modes reuse the
		/// team held in GameStaticData. Every other mode uses the DungeonTeamTelvoDexager
		/// registered in Service.
		/// </summary>
		private DungeonTeamTelvoDexager GetDungeonTeamTelvoDexager(DungeonMode mode) {
			switch (mode) {
			case DungeonMode.GUARDIAN_CHALLENGE:
			case DungeonMode.MARKSMAN_CHALLENGE:
			case DungeonMode.BEAUTY_CHALLENGE:
			case DungeonMode.DEENSE:
				return Service.Get<GameStaticData>().dungeonTeamTelvoDexager;
			default:
				return Service.Get<DungeonTeamTelvoDexager>();
			}
		}
	}
}
