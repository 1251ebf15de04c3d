/*
 * Supplies the PvP inputs to the shared load command: the map model named by the MapData on the
 * blackboard, no mob spawns, and the two teams from the stored PvP start parameter.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using Artemis.System;

public class PvPLoadMapAndCharacterCmd : AbsLoadMapAndCharacterCmd
{
    public PvPLoadMapAndCharacterCmd()
    {
    }

    protected override ModelAssetData MapModelAssetData()
    {
        MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
        ModelAssetData modelAssetData = Utils.GetMapModelAssetData(mapData.mapModelAddress);

        return modelAssetData;
    }

    protected override List<MobSpawnInfo> MobSpawnInfos()
    {
        return new List<MobSpawnInfo>();
    }

    protected override List<AbstractTeamTelvoDexager> TeamTelvoDexagers()
    {
        // The enemy team is placed first in the list, then the player's own team.
        List<AbstractTeamTelvoDexager> output = new List<AbstractTeamTelvoDexager>()
        {
            Service.Get<GameStaticData>().startPvPParameter.enemyTeamTelvoDexager,
            Service.Get<GameStaticData>().startPvPParameter.myTeamTelvoDexager
        };

        return output;
    }

}
