// The map editor's START step: the map being edited lives on the blackboard, where LoadMapCmd and SaveMapCmd find it.
using rot.main.telvodexager;
using strange.extensions.command.impl;

namespace rot.command
{
	public class InitMapGeneratorCmd : Command
	{
		public override void Execute()
		{
			Artemis.System.EntitySystem.BlackBoard.SetEntry("MapData", new MapData());
		}
	}
}
