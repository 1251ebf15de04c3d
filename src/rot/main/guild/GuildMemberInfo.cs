/*
 * A plain data record for one guild member, with public fields only; the last login time is stored
 * as a string.
 */
namespace rot.main.guild
{
    public class GuildMemberInfo
    {
        public string userId;
        public string name;
        public int level;
        public string avatar;
        public string lastLoginTimeInSeconds;
        public int donate;
        public bool isOnline;
        public bool isGuildMaster;
    }
}
