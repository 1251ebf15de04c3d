// Takes the user data the server sent at login: the player, the collection, the teams, the world and crusade maps (and the data as sent) become the program's services, then achievements and team managers are built from them, and the login counts as complete.
using drataTo.Utils.Core;
using rot.main.signals;
using strange.extensions.command.impl;

public class FinishGetUserDataCmd : Command
{
	[Inject]
	public rot.net.UserData data { get; set; }

	[Inject]
	public PopulateAchievementFromUserDataSignal populateAchievementFromUserDataSignal { get; set; }

	[Inject]
	public InitTeamDataSignal initTeamDataSignal { get; set; }

	[Inject]
	public LoginRequirementCompleteSignal loginRequirementCompleteSignal { get; set; }

	public override void Execute()
	{
		Service.Set<UserData>(data.ToUserData());
		// The achievement replies read and update the achievements on the data as sent.
		Service.Set<rot.net.UserData>(data);
		Service.Set<UserCollectData>(data.ToUserCollectData());
		Service.Set<UserTeam>(data.ToUserTeam());
		if (data.mapData != null)
		{
			Service.Set<WorldMapData>(data.mapData);
		}
		if (data.crusadeData != null)
		{
			Service.Set<rot.net.CrusadeData>(data.crusadeData);
		}
		populateAchievementFromUserDataSignal.Dispatch(data.achievementData);
		initTeamDataSignal.Dispatch();
		loginRequirementCompleteSignal.Dispatch();
	}
}
