/*
 * Registers a new DungeonData in Service only when none is registered, so existing dungeon state
 * survives repeated runs.
 */
using strange.extensions.command.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.command
{
	public class InitDungeonDataCmd : Command
	{
		public InitDungeonDataCmd ()
		{}

		public override void Execute() {				
			if (Service.Get<DungeonData>() == null) {
				Service.Set<DungeonData>(new DungeonData());
			}
		}
	}
}
