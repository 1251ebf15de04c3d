/*
 * Caches the arena opponent list from the server. Each entry is converted to ArenaOpponentData and
 * stored in ArenaCacheData. Any entry whose id equals the player's own user id is skipped.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using rot.net.model;
using rot.net.model.receive;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command.Network.receive
{
    public class OnPvpFindOpponentsCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            RecPvpFindOpponents data = new RecPvpFindOpponents(obj);
            GameLog.Log("recPvpFindOpponent", data);
            var opponentDatas = new List<ArenaOpponentData>();
            for (int i = 0; i < data.opponents.Length; i++)
            {
                var opponentData = Transfer(data.opponents[i]);
                // Dropping the player's own entry keeps the player out of the opponent list; the
                // other entries keep the server's order.
                if (opponentData.id != Service.Get<UserData>().userId)
                {
                    opponentDatas.Add(opponentData);
                }
            }

            Service.Get<ArenaCacheData>().CacheOpponentDatas(opponentDatas);
        }

        /// <summary>
        /// Copies the fields one to one; winCount is set in an initializer because this constructor
        /// call does not pass it.
        /// </summary>
        private ArenaOpponentData Transfer(OpponentData data)
        {
            return new ArenaOpponentData(data.id, data.fullName, data.avatar, data.level, data.rank, data.heroes, data.formation)
            {
                winCount = data.winCount
            };
        }
    }
}
