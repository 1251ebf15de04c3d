// START step: the game's shared state, then the config tables, which load over the next frames while the sequence waits.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

public class InitStaticDataCommand : Command
{
	public override void Execute()
	{
		Service.Set(new GameStaticData());
		// The later steps read the tables, so the sequence goes on only once every table is in.
		Retain();
		new ConfigManager(Release);
	}
}
