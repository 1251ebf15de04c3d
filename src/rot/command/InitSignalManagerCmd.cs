/*
 * Calls Initialization on the five injected signal managers. The main SignalManager goes first,
 * followed by the ReleaseNewHero, HopscotchX, Halloween and LockFunction managers.
 */
using strange.extensions.command.impl;
using rot.main.telvodexager;
using rot.main.releaseNewHero;
using rot.main.hopscotchX;
using rot.main.halloween;
using rot.main.lockFunction;

namespace rot.command
{
	public class InitSignalManagerCmd : Command
	{		
		public InitSignalManagerCmd ()
		{
		}
		
		[Inject]
		public SignalManager signalManager { get; set; }
		
		[Inject]
		public ReleaseNewHeroSignalManager releaseNewHeroSignalManager { get; set; }
		
		[Inject]
		public HopscotchXSignalManager hopscotchXSignalManager { get; set; }
		
		[Inject]
		public HalloweenSignalManager halloweenSignalManager { get; set; }

		[Inject]
		public LockFunctionSignalManager lockFunctionSignalManager { get; set; }

		public override void Execute ()
		{
			// The main SignalManager is set up before the feature signal managers, in this fixed
			// order.
			signalManager.Initialization();
			releaseNewHeroSignalManager.Initialization();
			hopscotchXSignalManager.Initialization();
			halloweenSignalManager.Initialization();
			lockFunctionSignalManager.Initialization();
		}
	}

}
