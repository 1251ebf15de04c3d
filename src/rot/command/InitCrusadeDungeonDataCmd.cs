/*
 * Prepares crusade map data. It stores map data with a fixed arena name on the blackboard under
 * "MapData" and sets CurrentScenes to -1.
 */
using static Artemis.System.EntitySystem;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;

namespace rot.command
{
    public class InitCrusadeDungeonDataCmd : Command
    {
        #region Override Methods
        public override void Execute()
        {
            MapData mapData = new MapData
            {
                mapName = "crusade_arena_1"
            };
            Service.Get<DungeonData>().CurrentScenes = -1;
            BlackBoard.SetEntry<MapData>("MapData", mapData);
        }
        #endregion
    }
}
