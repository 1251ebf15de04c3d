/*
 * Builds the PvP battle scene from the MapData on the blackboard. It raises obstacle cells, resets
 * skill order state, and spawns both teams as "Arena" template entities. The player's team goes to
 * heroSpawnPos as group "a" and the enemy to heroDestination as group "e", each member on a cell
 * of a mirrored 5 by 5 formation grid. A model load may finish later, so each spawn is bracketed
 * by a retain signal keyed by group and index: it is set before loading and cleared once the
 * entity exists.
 */
using UnityEngine;
using strange.extensions.command.impl;
using rot.main.telvodexager;
using rot.main.ai;
using rot.utils;
using rot.main.components;
using Artemis;
using Artemis.System;
using drataTo.Utils.Core;

namespace rot.command
{
    public class InitPvpBattleSceneCmd : Command
    {
        /// <summary>
        /// Grid spacing: 3 cells in X between rows and 10 cells in Z between columns, both flipped
        /// for the right-hand team.
        /// </summary>
        const int MULX = 3;
        const int MULZ = 10;

        public InitPvpBattleSceneCmd()
        {
        }

        public override void Execute()
        {
            var world = Service.Get<EntityWorld>();

            MapData mapData = EntitySystem.BlackBoard.GetEntry<MapData>("MapData");
            SetupMap(mapData);
            Service.Get<SkillOrderTelvoDexager>().Reset();
            SetupCharacter(mapData.heroSpawnPos, Service.Get<GameStaticData>().startPvPParameter.myTeamTelvoDexager, "a", true);
            SetupCharacter(mapData.heroDestination, Service.Get<GameStaticData>().startPvPParameter.enemyTeamTelvoDexager, "e", false);

            Tools.UpdateLoadingProgressSmall(this);
        }

        private void SetupMap(MapData mapData)
        {
            //verify obstacle
            for (int x = 0; x < mapData.lengthX; x++)
            {
                for (int z = 0; z < mapData.lengthZ; z++)
                {
                    if (mapData.IsObstacle(x, z) == true)
                    {
                        mapData.mapBoard[x, z].SetCellHeight(100);
                    }
                }
            }
        }

        private void SetupCharacter(CellPos cell, TeamWithFormationBuffTelvoDexager teamWithFormationBuffTelvoDexager, string group, bool leftTeam)
        {
            CellPos[] formationCell = createFormationCell(cell, leftTeam);

            ArenaTeamFormationConfig arenaTeamFormationConfig = Service.Get<ConfigManager>().GetArenaTeamFormationConfig();
            // Members are placed from the last index down to 0; an empty team spawns nothing.
            for (int i = teamWithFormationBuffTelvoDexager.GetListMemberData().Count - 1; i >= 0; --i)
            {
                int formationSlot = teamWithFormationBuffTelvoDexager.GetArenaFormationSlotWithIndex(i);

                int cellID = arenaTeamFormationConfig.GetCellID(teamWithFormationBuffTelvoDexager.formationID, formationSlot);

                // cellID is 1-based, so it must lie from 1 to 25 to index the 25-cell grid.
                CellPos createCell = formationCell[cellID - 1];

                HeroData hero = teamWithFormationBuffTelvoDexager.GetMemberData(i);

                EntityAbilities fullAbilities = teamWithFormationBuffTelvoDexager.GetMemberFullAbilities(i);

                // The copy gives each iteration its own variable for the load callback below,
                // since the loop variable i is shared across iterations and would have moved on by
                // the time a delayed callback runs.
                int ii = i;
                int skillOrder = teamWithFormationBuffTelvoDexager.GetSkillOrder(ii);

                // Keys look like "a2" or "e0"; CreateCharacter dispatches the same key with false,
                // on both the pooled path and the loaded path.
                Service.Get<SignalManager>().retainSequenceByLoadModelSignal.Dispatch(group + ii, true);

                ArenaTemplateArgs tempArgs = new ArenaTemplateArgs(
                    hero,
                    fullAbilities,
                    skillOrder,
                    Tools.CellPosToVector3(createCell),
                    null,
                    HpBarType.SMALL,
                    group,
                    ii
                );
                // A pooled model is spawned at once; otherwise the model is loaded, a pool of size
                // 1 is created from it, and only then is the entity spawned.
                if (ObjectPool.IsPooled(hero.HeroModelData.assetName) == true)
                {
                    CreateCharacter(tempArgs, group, ii);
                }
                else
                {
                    Utils.LoadInGameModel(hero, delegate(object asset, object cookie)
                    {
                        ObjectPool.CreatePool(hero.HeroModelData.assetName, asset as GameObject, 1);

                        CreateCharacter(tempArgs, group, ii);
                    });
                }
            }
        }

        private void CreateCharacter(ArenaTemplateArgs tempArgs, string group, int index)
        {
            Entity heroEntity = Service.Get<EntityWorld>().CreateEntityFromTemplate("Arena", tempArgs);

            Service.Get<SignalManager>().retainSequenceByLoadModelSignal.Dispatch(group + index, false);
        }

        /// <summary>
        /// Builds the 25 formation cells, indexed as row * 5 + column. For the left team with cell
        /// (50, 40), the origin is (44, 20) and index 7 (row 1, column 2) is (47, 40). For the
        /// right team dir is -1, so the origin is (56, 60) and index 7 is (53, 40).
        /// </summary>
        private CellPos[] createFormationCell(CellPos cell, bool leftTeam)
        {
            CellPos[] cell2 = new CellPos[25];
            int dir = (leftTeam == true) ? 1 : -1;

            cell2[0] = new CellPos(cell.X - 6 * dir, cell.Z - 20 * dir);
            for (int i = 0; i < 5; ++i)
            {
                int xi = i;
                for (int j = 0; j < 5; ++j)
                {
                    int zj = j;
                    cell2[xi * 5 + zj] = new CellPos(cell2[0].X + xi * MULX * dir, cell2[0].Z + zj * MULZ * dir);
                }
            }
            return cell2;
        }
    }
}
