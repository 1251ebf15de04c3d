/*
 * Tracks clover sending and friend lookups over the friend list in UserData. Sending takes two
 * steps. SendClover asks for a limit check, and the yes callback of that check records the target
 * and fires sendCloverSignal. OnSendCloverSucces then appends the target to cloverSentUserIds and,
 * in send-all mode, starts the next user in listUserCanSendClover. A batch therefore advances one
 * friend per reported success.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot;
using rot.main.telvodexager;
using rot.net;
using rot.tools;
using strange.extensions.signal.impl;

namespace rot.main.telvodexager
{
    public class FriendTelvoDexager
    {
        /// <summary>
        /// Set from SendClover's showError argument when the user confirms, and cleared on decline;
        /// true makes each success continue down the send-all list.
        /// </summary>
        public bool isSendAllClover;
        public List<string> cacheRequest = new List<string> ();
        /// <summary>
        /// Holds one target only: a later confirmed SendClover overwrites it, so a success is
        /// credited to the most recent target.
        /// </summary>
        string currentSendUserClover = string.Empty;
        List<string> listUserCanSendClover = new List<string> ();

        public FriendTelvoDexager ()
        {
            Service.Set<FriendTelvoDexager> (this);
        }

        public void AddToCacheRequest (string userID)
        {
            if (!cacheRequest.Contains (userID))
            {
                cacheRequest.Add (userID);
            }
        }

        public bool IsSendClover (FriendDetail friendDetail)
        {
            return IsSendClover (friendDetail.userId);
        }

        /// <summary>
        /// Returns true both for users outside the friend list and for friends who were already
        /// sent a clover.
        /// </summary>
        public bool IsSendClover (string userID)
        {
            rot.net.FriendData friendData = Service.Get<UserData> ().friendData;
            List<string> usersSent = new List<string> (Service.Get<UserData> ().friendData.cloverSentUserIds);

            return !friendData.GetListFriendUserId ().Contains (userID) || usersSent.Contains (userID);
        }

        public void SendAllClover ()
        {
            // The candidates are every friend not yet sent a clover, kept in friendDetails order.
            // An empty list sends nothing and leaves isSendAllClover unchanged.
            listUserCanSendClover = new List<string> ();
            FriendDetail[] friends = Service.Get<UserData> ().friendData.friendDetails;
            List<string> usersSent = new List<string> (Service.Get<UserData> ().friendData.cloverSentUserIds);
            for (int i = 0; i < friends.Length; i++)
            {
                if (!usersSent.Contains (friends [i].userId))
                {
                    listUserCanSendClover.Add (friends [i].userId);
                }
            }
            if (listUserCanSendClover.Count > 0)
            {
                SendClover (listUserCanSendClover [0], true);
            }
        }

        public void SendClover (string userID, bool showError = false)
        {
            EventDelegate noCallback = new EventDelegate (delegate
            {
                isSendAllClover = false;
            });
            EventDelegate yesCallback = new EventDelegate (delegate
            {
                isSendAllClover = showError;
                currentSendUserClover = userID;
                Service.Get<SignalManager> ().sendCloverSignal.Dispatch (userID);
            });
            int maxClover = Service.Get<ConfigManager> ().GetConstantConfig ().sendClover;
            Service.Get<SignalManager> ().checkCloverReachLimitSignal.Dispatch (new CheckCLoverReachLimitParameter (maxClover, yesCallback, noCallback));
        }

        public void OnSendCloverSucces ()
        {
            // add userId to cloverSent
            List<string> usersSent = new List<string> (Service.Get<UserData> ().friendData.cloverSentUserIds);
            usersSent.Add (currentSendUserClover);
            // The sent list is rebuilt as a new array instead of being modified in place.
            Service.Get<UserData> ().friendData.cloverSentUserIds = usersSent.ToArray ();
            // Dispatch signal to update UI
            Service.Get<SignalManager> ().sendCloverSuccesSignal.Dispatch (currentSendUserClover);

            if (isSendAllClover)
            {
                int currentUserIndex = listUserCanSendClover.IndexOf (currentSendUserClover);
                // Returns -1 if the list was rebuilt without this user. The chain stops after the
                // last candidate.
                if (currentUserIndex != -1 && currentUserIndex < listUserCanSendClover.Count - 1)
                {
                    SendClover (listUserCanSendClover [currentUserIndex + 1], true);
                }
            }
        }

        public List<FriendData> GetFriendInTower (int towerID, int floor)
        {
            List<FriendData> friends = new List<FriendData> ();
            foreach (FriendDetail fd in Service.Get<UserData> ().friendData.friendDetails)
            {
                // Compares one below the friend's highest unlocked floor, so a friend whose
                // highest unlock is 11 is listed for floor 10.
                int highestFloor = TowerOfDevilTools.GetHighestFloorUnlock (towerID, fd.towerData.ToLong ()) - 1;
                // Keeps at most three friends, the first ones in friendDetails order.
                if (highestFloor == floor && friends.Count < 3)
                {
                    FriendData f = FriendTools.ConvertDetailToFriendData (fd);
                    friends.Add (f);
                }
            }
            return friends;
        }

        public List<WrapContentData> GetListFriendInArena ()
        {
            List<WrapContentData> listFriend = new List<WrapContentData> ();

            FriendDetail[] friendDetails = Service.Get<UserData> ().friendData.friendDetails;
            for (int i = 0; i < friendDetails.Length; i++)
            {
                // Only friends that have an arena rank are listed.
                if (friendDetails [i].secondArenaLeaderBoardRank != null)
                {
                    rot.telvoDexager.CurrentLeaderBoardUserData rankData = new rot.telvoDexager.CurrentLeaderBoardUserData ();
                    rankData.rank = friendDetails [i].secondArenaLeaderBoardRank.rank;
                    rankData.arenaPoint = friendDetails [i].secondArenaLeaderBoardRank.arenaPoint.point;
                    rankData.displayName = friendDetails [i].displayName;
                    rankData.avatar = friendDetails [i].avatar;
                    // int.Parse throws FormatException if exp is not a plain integer string.
                    rankData.level = UserTools.GetLevel (int.Parse (friendDetails [i].exp));
                    listFriend.Add (rankData);
                }
            }
            // Sorted by ascending rank number.
            listFriend.Sort (SortByRank);

            return listFriend;
        }

        public static int SortByRank (WrapContentData a, WrapContentData b)
        {
            // The as casts give null for items that are not LeaderBoardUserData, and reading rank
            // from null throws NullReferenceException.
            return ((a as rot.telvoDexager.LeaderBoardUserData).rank).CompareTo ((b as rot.telvoDexager.LeaderBoardUserData).rank);
        }
        public void ResetCacheRequest()
        {
            // Assigns a new list, so any code still holding the old list keeps its old contents.
            cacheRequest = new List<string> ();
        }
    }
}
