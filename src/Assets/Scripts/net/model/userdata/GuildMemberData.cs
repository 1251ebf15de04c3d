namespace Assets.Scripts.net.model.userdata
{
    // A member of a guild as the guild data lists it.
    public class GuildMemberData
    {
        public string userId;
        public string displayName;
        public string avatar;
        public string exp;
        public bool isGuildMaster;
        public int donatedCoinOfDay;
    }
}
