/*
 * Swaps the heroes at two positions of one team: it plays the equip sound, calls
 * UserTeam.SwapHeroInTeam, dispatches the same tutorial key as the quick add, then hides the
 * team-modify mask popup.
 */
using rot.main.telvodexager;
using UnityEngine;
using drataTo.Utils.Core;

public class QuickHeroSwitchCmd : strange.extensions.command.impl.Command {

	[Inject] public SendHeroSwitchObject parameter{get;set;}
	
	public override void Execute ()
	{
		UserTeam userTeam = Service.Get<UserTeam>();
		
		SoundManager.Get().PlaySfx(UISfx.EQUIP_HERO);
		userTeam.SwapHeroInTeam(parameter.teamToSwitch,parameter.sourcePos,parameter.destinationPos);
		
		// tutorial
		Service.Get<TutorialManager>().Dispatch(TutorialKey.QUICK_ADDHERO_TOTEAM);
		
		Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.Dispatch();
	}
}
