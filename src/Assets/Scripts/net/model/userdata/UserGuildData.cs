/*
 * Holds the player's guild state: the joined guild, join requests, action logs, coin and daily
 * counters. The request and log arrays are replaced by new arrays on each change instead of being
 * edited in place. OnMapValue appends a join log when any request has been accepted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Assets.Scripts.net.model.userdata
{
    public class UserGuildData
    {
        public int guildId;
        public Guild joinedGuild;
        public GuildJoiningRequest[] guildJoiningRequests;
        public BaseActionLog[] logs;
        public String leaveGuildTimeInSeconds;
        public String guildMasterPromotionTimeInSeconds;
        public String coin;
        public int donatedCoin;
        public int checkInOfDay;
        public int scenarioBossFightsOfDay;

        public UserGuildData()
        {

        }

        /// <summary>
        /// Coin is kept as a string; the getter parses it on each read and throws on null or
        /// non-numeric text.
        /// </summary>
        public long Coin
        {
            get
            {
                return long.Parse(coin);
            }
            set
            {
                // Negative amounts are clamped, so setting -5 stores "0".
                if(value < 0)
                {
                    value = 0;
                }
                coin = value.ToString();
            }
        }

        public void OnMapValue()
        {
            CheckJoinGuildLog();
        }

        private void CheckJoinGuildLog()
        {
            for(int i = 0; i < guildJoiningRequests.Length; i++)
            {
                if(guildJoiningRequests[i].status == RequestStatus.Accepted)
                {
                    // Passing false keeps the existing logs; the break means only one join log is
                    // added even if several requests were accepted.
                    AddNewLog(new JoinGuildActionLog(),false);
                    break;
                }
            }
        }

        public void AddRequest(GuildJoiningRequest request)
        {
            // Copying into a list and back grows the array by one; guildJoiningRequests must not
            // be null.
            List<GuildJoiningRequest> list = new List<GuildJoiningRequest>(guildJoiningRequests);
            list.Add(request);
            guildJoiningRequests = list.ToArray();
        }

        public void RemoveRequest(String requestId)
        {
            List<GuildJoiningRequest> list = new List<GuildJoiningRequest>();
            for (int i = 0; i < guildJoiningRequests.Length; i++)
            {
                // Every request whose id differs is kept, so all entries with a matching id are
                // dropped, and an unknown id leaves the contents unchanged.
                if(guildJoiningRequests[i].requestId != requestId)
                {
                    list.Add(guildJoiningRequests[i]);
                }
            }
            guildJoiningRequests = list.ToArray();
        }

        public GuildJoiningRequest[] GetListGuildJoiningRequestsPending()
        {
            List<GuildJoiningRequest> list = new List<GuildJoiningRequest>();
            for (int i = 0; i < guildJoiningRequests.Length; i++)
            {
                if (guildJoiningRequests[i].status == RequestStatus.Pending)
                {
                    list.Add(guildJoiningRequests[i]);
                }
            }
            return list.ToArray();
        }

        public void AddNewLog(BaseActionLog log, bool clearAllOldLog = true)
        {
            // By default the new log replaces all earlier logs; with clearAllOldLog set to false
            // it is appended after them, and logs must then be non-null.
            List<BaseActionLog> list = new List<BaseActionLog>();
            if (!clearAllOldLog)
            {
                list = new List<BaseActionLog>(logs);
            }
            list.Add(log);
            logs = list.ToArray();
        }
    }
}
