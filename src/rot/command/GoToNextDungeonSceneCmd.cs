// Moves the dungeon on to its next scene, whose terrain map the map step then loads.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

namespace rot.command
{
	public class GoToNextDungeonSceneCmd : Command
	{
		public override void Execute()
		{
			Service.Get<DungeonData>().CurrentScenes++;
		}
	}
}
