// Friends: the pending requests kept one a sender, and the shape a friend is shown in.
using System.Collections.Generic;
using rot.net;

public static class FriendTools
{
	// A new request replaces an older one from the same player and comes first.
	public static List<FriendRequest> ValidateNewFriendRequests(FriendRequest request, FriendRequest[] requests)
	{
		List<FriendRequest> list = new List<FriendRequest>(requests ?? new FriendRequest[0]);
		list.RemoveAll(old => old.fromUserId == request.fromUserId);
		list.Insert(0, request);
		return list;
	}

	public static FriendData ConvertDetailToFriendData(FriendDetail detail)
	{
		FriendData friend = new FriendData();
		friend.userId = detail.userId;
		friend.displayName = detail.displayName;
		friend.avatar = detail.avatar;
		return friend;
	}
}
