// The server took the hero out of the team (ALL: out of every team), as the request named them.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnHeroDismissCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	public override void Execute()
	{
		UserTeam userTeam = Service.Get<UserTeam>();
		Purpose team = (Purpose)obj.GetInt("teamToDismiss");
		if (team != Purpose.ALL)
			userTeam.DismissHeroInTeam(team, obj.GetInt("collectedHeroId"));
		else
			userTeam.DissmissAll(obj.GetInt("collectedHeroId"));
	}
}
