using Sfs2X.Entities.Data;

namespace Assets.Scripts.net.model.userdata
{
    // The guild's check-ins of one day: who checked in and the coin it brought.
    public class CheckInDay
    {
        public string day;
        public string[] userIds = new string[0];
        public long coin;

        public CheckInDay()
        {
        }

        public CheckInDay(ISFSObject obj)
        {
            CheckInDay read = LitJson.JsonMapper.ToObject<CheckInDay>(ISFSObjectSerializer.ToJson(obj));
            day = read.day;
            userIds = read.userIds;
            coin = read.coin;
        }
    }
}
