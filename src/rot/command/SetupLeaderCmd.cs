// Spawns the player's dungeon team where the map sets the heroes off: its first hero as the leader (tagged "l", whom the camera follows), the others as its members, a cell apart behind it. On a change of scene the team stands in the world already: it is only put where the new map sets it off.
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;
using rot.main.ai;
using rot.main.telvodexager;
using rot.utils;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
	public class SetupLeaderCmd : Command
	{
		public override void Execute()
		{
			MapData map = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
			DungeonTeamTelvoDexager team = Service.Get<GameStaticData>().dungeonTeamTelvoDexager;
			EntityWorld world = Service.Get<EntityWorld>();
			if (world.TagManager.GetEntity("l") != null)
			{
				foreach (Entity e in world.GroupManager.GetEntities("a"))
				{
					if (e == null) continue;
					MemberAIComponent member = e.GetComponent<MemberAIComponent>();
					ArenaAISystem.PutAt(e, Tools.CellPosToVector3(map.heroSpawnPos) + new Vector3(member == null ? 0 : -member.teamSlot, 0f, 0f));
				}
				return;
			}
			for (int i = 0; i < team.GetListMemberData().Count; i++)
			{
				HeroData hero = team.GetMemberData(i);
				if (!ObjectPool.IsPooled(hero.HeroModelData.assetName))
					Utils.LoadInGameModel(hero, (asset, cookie) => ObjectPool.CreatePool(hero.HeroModelData.assetName, asset as GameObject, 1));
				Vector3 pos = Tools.CellPosToVector3(map.heroSpawnPos) + new Vector3(-i, 0f, 0f);
				if (i == 0) world.CreateEntityFromTemplate("Leader", new BaseHeroTemplateArgs(hero, team.GetMemberFullAbilities(i), pos, null, HpBarType.MEDIUM));
				else world.CreateEntityFromTemplate("Member", new MemberTemplateArgs(hero, team.GetMemberFullAbilities(i), pos, null, HpBarType.SMALL, i));
			}
		}
	}
}
