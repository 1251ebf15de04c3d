// The season's leaderboard from the server ("leaderBoard", best first) fills the global list; the
// friends' list is made from the friends' own ranks.
using drataTo.Utils.Core;
using LitJson;
using rot.main.telvodexager;
using rot.telvoDexager;
using Sfs2X.Entities.Data;
using strange.extensions.command.impl;

namespace rot.command.Network.receive
{
    public class OnCheckOutSecondArenaLeaderBoardCommand : Command
    {
        [Inject]
        public ISFSObject obj { get; set; }

        public override void Execute()
        {
            ArenaCacheData cache = Service.Get<ArenaCacheData>();
            ISFSArray rows = obj.GetSFSArray("leaderBoard");
            cache.currentLeaderBoardGlobal.Clear();
            for (int i = 0; i < rows.Size(); i++)
            {
                cache.currentLeaderBoardGlobal.Add(JsonMapper.ToObject<CurrentLeaderBoardUserData>(rows.GetSFSObject(i).ToJson()));
            }
            cache.currentLeaderBoardFriend.Clear();
            cache.currentLeaderBoardFriend.AddRange(Service.Get<FriendTelvoDexager>().GetListFriendInArena());
        }
    }
}
