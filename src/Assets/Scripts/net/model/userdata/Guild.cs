/*
 * Holds the player's guild as the server sent it and applies later changes to it. The ISFSObject
 * constructor maps the data through JSON into a second instance and copies every public field
 * across. Lists live in arrays: lookups scan them and return the first match or null, while adds
 * and removals build a list and swap in a new array.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    // The guild the player belongs to, as the server sends it, with the changes its notices make.
    public class Guild
    {
        public int id;
        public string name;
        public string slogan;
        public string notice;
        public int icon;
        public int iconColor;
        public int level;
        public int levelRequirement;
        public GuildPrivacy privacy;
        public long gc;
        public string totalDonatedCoinOfDay = "0";
        public string lastTimeOfCoinDonationInSeconds = "0";
        public GuildMemberData[] guildMembers = new GuildMemberData[0];
        public BaseActionLog[] logs = new BaseActionLog[0];
        public GuildJoiningRequestWithUserData[] requests = new GuildJoiningRequestWithUserData[0];
        public HeroPaper[] heroPapers = new HeroPaper[0];
        public World[] worlds = new World[0];
        public CheckInDay currentCheckInDay;

        public Guild()
        {
        }

        /// <summary>Takes every field of the object, keyed by the field names.</summary>
        public Guild(ISFSObject obj)
        {
            // Fields missing from the JSON keep the throwaway instance's initializer defaults,
            // such as empty arrays, and those defaults are what get copied.
            Guild read = LitJson.JsonMapper.ToObject<Guild>(ISFSObjectSerializer.ToJson(obj));
            foreach (System.Reflection.FieldInfo field in typeof(Guild).GetFields())
            {
                field.SetValue(this, field.GetValue(read));
            }
        }

        /// <summary>
        /// long.Parse throws on null or non-numeric text; a fresh guild's "0" reads as 0.
        /// </summary>
        public long TotalDonatedCoinOfDay
        {
            get { return long.Parse(totalDonatedCoinOfDay); }
        }

        public GuildMemberData GetMemberData(string userId)
        {
            for (int i = 0; i < guildMembers.Length; i++)
            {
                if (guildMembers[i].userId == userId) return guildMembers[i];
            }
            return null;
        }

        /// <summary>
        /// Removes every member with that id; an unknown id still swaps in an equal copy.
        /// </summary>
        public void RemoveMember(string userId)
        {
            List<GuildMemberData> list = new List<GuildMemberData>(guildMembers);
            list.RemoveAll(m => m.userId == userId);
            guildMembers = list.ToArray();
        }

        /// <summary>
        /// The old master loses the flag; an unknown id leaves no member flagged.
        /// </summary>
        public void ChangeGuildMaster(string userId)
        {
            for (int i = 0; i < guildMembers.Length; i++)
            {
                guildMembers[i].isGuildMaster = guildMembers[i].userId == userId;
            }
        }

        /// <summary>
        /// An unknown id is ignored; 100 donated plus an amount of 50 gives 150.
        /// </summary>
        public void UpdateCoinDonor(string userId, int amount)
        {
            GuildMemberData member = GetMemberData(userId);
            if (member != null) member.donatedCoinOfDay += amount;
        }

        /// <summary>
        /// Logs keep arrival order, newest last.
        /// </summary>
        public void AddLog(BaseActionLog log)
        {
            List<BaseActionLog> list = new List<BaseActionLog>(logs);
            list.Add(log);
            logs = list.ToArray();
        }

        /// <summary>
        /// Appends even if that requestId is already listed.
        /// </summary>
        public void AddRequest(GuildJoiningRequestWithUserData request)
        {
            List<GuildJoiningRequestWithUserData> list = new List<GuildJoiningRequestWithUserData>(requests);
            list.Add(request);
            requests = list.ToArray();
        }

        public void UpdateCurrentCheckInDay(CheckInDay day)
        {
            currentCheckInDay = day;
        }

        /// <summary>
        /// Appends even if the paperId is already listed; GetHeroPaper then returns the earlier
        /// one.
        /// </summary>
        public void AddHeroPaper(HeroPaper paper)
        {
            List<HeroPaper> list = new List<HeroPaper>(heroPapers);
            list.Add(paper);
            heroPapers = list.ToArray();
        }

        public HeroPaper GetHeroPaper(string paperId)
        {
            for (int i = 0; i < heroPapers.Length; i++)
            {
                if (heroPapers[i].paperId == paperId) return heroPapers[i];
            }
            return null;
        }

        public World GetWorld(int worldId)
        {
            for (int i = 0; i < worlds.Length; i++)
            {
                if (worlds[i].id == worldId) return worlds[i];
            }
            return null;
        }

        /// <summary>Replaces the world of the same id, or adds it.</summary>
        public void SetWorld(World world)
        {
            // Removing all worlds with that id first keeps ids unique and moves the new one to the
            // end: worlds 1, 2, 3 set with 2 become 1, 3, 2.
            List<World> list = new List<World>(worlds);
            list.RemoveAll(w => w.id == world.id);
            list.Add(world);
            worlds = list.ToArray();
        }
    }
}
