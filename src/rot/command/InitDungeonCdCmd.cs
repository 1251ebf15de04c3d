// Gives the player's dungeon team its skill cooldowns under the "a" group, by place in the team (the leader's first).
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.command
{
	public class InitDungeonCdCmd : InitCooldownCmd
	{
		public override void Execute()
		{
			InitCooldown("a", Service.Get<GameStaticData>().dungeonTeamTelvoDexager.GetListMemberData());
		}
	}
}
