using System.Collections.Generic;

namespace rot.net
{
    // The player's friends, the friends they sent clover today and the requests waiting.
    public class FriendData
    {
        public FriendDetail[] friendDetails = new FriendDetail[0];
        public string[] cloverSentUserIds = new string[0];
        public FriendRequest[] requests = new FriendRequest[0];

        public List<string> GetListFriendUserId()
        {
            List<string> ids = new List<string>();
            for (int i = 0; i < friendDetails.Length; i++) ids.Add(friendDetails[i].userId);
            return ids;
        }
    }
}
