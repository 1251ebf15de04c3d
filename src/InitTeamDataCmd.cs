/*
 * Rebuilds the team services from the current UserData. It removes any registered team buff and
 * team managers, registers a new TeamBuffManager, and builds the dungeon team from the user's
 * dungeon team ID. It then refreshes the arena attack and defense teams and registers these three
 * managers.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using System.Collections.Generic;

public class InitTeamDataCmd : Command
{
	public InitTeamDataCmd ()
	{
	}

	public override void Execute() {
		UnSet<TeamBuffManager>();
		UnSet<DungeonTeamTelvoDexager>();
		UnSet<MyArenaAttackTeamManager>();
		UnSet<MyArenaDefenseTeamManager>();
		UnSet<TeamWithFormationBuffTelvoDexager>();
		
		UserData userData = Service.Get<UserData>();

		GameLog.Log("start working in InitTeamDataCmd " + userData.dungeonTeamID + "  " );
		// TeamBuffManager is registered before any team is built or changed.
		Service.Set<TeamBuffManager>(new TeamBuffManager());
		
		List<HeroData> dungeonHeroes = AbstractTeamTelvoDexager.CreateTeamData(userData.dungeonTeamID);
		DungeonTeamTelvoDexager dtdm = new DungeonTeamTelvoDexager(true);
		MyArenaAttackTeamManager attackManager = new MyArenaAttackTeamManager();
		MyArenaDefenseTeamManager defenseManager = new MyArenaDefenseTeamManager();

		dtdm.ChangeTeam(dungeonHeroes);
		attackManager.ChangeTeam();
		defenseManager.ChangeTeam();
		
		Service.Set<DungeonTeamTelvoDexager>(dtdm);
		Service.Set<MyArenaAttackTeamManager>(attackManager);
		Service.Set<MyArenaDefenseTeamManager>(defenseManager);
	}
	
	/// <summary>
	/// Calls Unset only when a service of type T is registered, so a first run with nothing
	/// registered skips it.
	/// </summary>
	private void UnSet<T>() {
		if (Service.IsSet<T>()) {
			Service.Unset<T>();
		}
	}
}
