/*
 * Sets up skill cooldowns for both PvP teams through the inherited InitCooldown. The player's team
 * uses group "a" and the enemy uses "e", the same labels the PvP scene setup gives their entities.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using System.Collections.Generic;
using rot.main.telvodexager;

namespace rot.command
{
	public class InitPvpCdCmd : InitCooldownCmd
    {
		public InitPvpCdCmd()
        {
		}

		public override void Execute()
        {
            List<HeroData> listMyHero = Service.Get<GameStaticData>().startPvPParameter.myTeamTelvoDexager.GetListMemberData();
            List<HeroData> listEnemyHero = Service.Get<GameStaticData>().startPvPParameter.enemyTeamTelvoDexager.GetListMemberData();
            InitCooldown("a", listMyHero);
            InitCooldown("e", listEnemyHero);
		}
	}
}
