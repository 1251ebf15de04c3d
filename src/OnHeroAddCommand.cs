// The server put the hero into the team slot; the reply names them as the request did.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

public class OnHeroAddCommand : Command
{
	[Inject]
	public ISFSObject obj { get; set; }

	public override void Execute()
	{
		Service.Get<UserTeam>().AddHeroToTeam((Purpose)obj.GetInt("teamToAdd"), obj.GetInt("positionToAdd"), obj.GetInt("collectedHeroId"));
	}
}
