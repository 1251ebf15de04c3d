/*
 * Puts the injected GameStateMachine into its mainState.
 */
using strange.extensions.command.impl;
using rot.utils;
using rot.main.gamestate;
using UnityEngine;

namespace rot.command
{
	class InitStateMachineCmd : Command
	{
		public InitStateMachineCmd ()
		{
		}
		
		
		[Inject]
		public GameStateMachine gsm { get; set;}
		

		public override void Execute ()
		{
			gsm.SetState(gsm.mainState);
		}
		
		public void ForceGarbageCollection() {
			
		}
		
	}

}
