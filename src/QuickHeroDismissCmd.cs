/*
 * Removes a collected hero from teams: Purpose.ALL routes to UserTeam.DissmissAll, and any other
 * purpose routes to DismissHeroInTeam for that team only.
 */
using rot.main.telvodexager;
using UnityEngine;
using drataTo.Utils.Core;

public class QuickHeroDismissCmd : strange.extensions.command.impl.Command {

	[Inject] public SendHeroDismissObject parameter{get;set;}
	
	public override void Execute ()
	{
		UserTeam userTeam = Service.Get<UserTeam>();
		if(parameter.teamToDismiss != Purpose.ALL)
			userTeam.DismissHeroInTeam(parameter.teamToDismiss,parameter.collectedHeroId);
		else
			userTeam.DissmissAll(parameter.collectedHeroId);
	}
}
