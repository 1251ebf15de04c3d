using System.Linq;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.net;
using Xunit;

// The friends shown on a floor of a tower of the devil: those whose highest floor it is, three at most.
[Collection("game")]
public class FriendTowerTests
{
    static FriendDetail Friend(string id, string floors)
    {
        return new FriendDetail { userId = id, towerData = new TowerData { floors = floors } };
    }

    [Fact]
    public void AFloorShowsAtMostThreeFriendsWhoseHighestFloorItIsInTheirOrder()
    {
        UserData user = Service.Get<UserData>();
        rot.net.FriendData saved = user.friendData;
        // Tower 2 is the second pair of digits: 0400 has floor 4 cleared there, so floor 4 is its highest reached.
        user.friendData = new rot.net.FriendData
        {
            friendDetails = new[] { Friend("a", "0400"), Friend("b", "0004"), Friend("c", "0412"), Friend("d", "0300"), Friend("e", "0400"), Friend("f", "0400") },
            cloverSentUserIds = new string[0]
        };
        string[] onFloor = Service.Get<FriendTelvoDexager>().GetFriendInTower(2, 4).Select(f => f.userId).ToArray();
        user.friendData = saved;
        Assert.Equal(new[] { "a", "c", "e" }, onFloor);
    }
}
