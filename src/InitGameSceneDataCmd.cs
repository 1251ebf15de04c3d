/*
 * Constructs a GameModeData and keeps no reference to it.
 */
using strange.extensions.command.impl;

public class InitGameSceneDataCmd : Command
{
	public InitGameSceneDataCmd ()
	{
	}

	public override void Execute() {						
		new GameModeData();
	}
}
