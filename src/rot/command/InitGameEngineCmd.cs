using strange.extensions.command.impl;
using rot.main.logic;
using UnityEngine;
using rot.main.signals;

namespace rot.command
{
	class InitGameEngineCmd : Command
	{
		public InitGameEngineCmd ()
		{

		}
		
		[Inject]
		public GameEngine engine { get; set;}
		
		[Inject]
		public ChangeGraphicsSettingSignal graphicsSignal { get; set;}

		// Built with the engine, so each battle's world is stepped from its first frame.
		[Inject]
		public FrameTimeSubscriber frameTimeSubscriber { get; set;}

		public override void Execute ()
		{	
			// The PlayerPrefsX private key is set from this device's unique identifier.
			PlayerPrefsX.SetPrivateKey(SystemInfo.deviceUniqueIdentifier);
		}
	}

}
