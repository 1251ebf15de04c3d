/*
 * Tracks which ranking titles a player holds as bits of availableTitles, along with the current
 * title id and a start time per title, indexed by the title's enum value.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.net.model.userdata
{
    public class UserRankingTitleData
    {
        public int availableTitles;
        public int curTitleId;
        public int[] titleStartTime; //second

        public UserRankingTitleData()
        {

        }

        public bool IsTitleAvailable(RankingTitleType title)
        {
            var rankInt = (int)title;
            // Each title's enum value selects one bit: a title with value 3 is held when bit 8 (1
            // << 3) is set.
            return (availableTitles & (1 << rankInt)) > 0;
        }

        public int GetTitleStartTime(RankingTitleType title)
        {
            if (IsTitleAvailable(title) && titleStartTime[(int)title] > 0)
            {
                return titleStartTime[(int)title];
            }
            // int.MaxValue is returned when the title is not held, or when its start time is zero
            // or negative.
            return int.MaxValue;
        }

        public RankingTitleType[] GetAvailableTitles()
        {
            var result = new List<RankingTitleType>();
            // Titles are checked in the order Enum.GetValues returns them, and only the held ones
            // are kept.
            var types = (RankingTitleType[])System.Enum.GetValues(typeof(RankingTitleType));
            for (int i = 0; i < types.Length; i++)
            {
                if (IsTitleAvailable(types[i]))
                {
                    result.Add(types[i]);
                }
            }

            return result.ToArray();
        }

        public override string ToString()
        {
            string result = "userRank available: " + availableTitles + " cur title: " + curTitleId + "\n start time and holdtime: (total:" + titleStartTime.Length + ")";
            for (int i = 0; i < titleStartTime.Length; i++)
            {
                float starttime = GetTitleStartTime((RankingTitleType)i);
                // Hours since each title's start, computed from the value GetTitleStartTime
                // returns rather than from the raw array entry.
                var holdTime = (Utils.GetCurrentTimeUTC() - starttime) / 3600f; //hours
                result += "\n" + i + " startTime: " + titleStartTime[i] + " holdTimeHours: " + holdTime;
            }

            return result;
        }
    }    
}
