// A leaderboard tab's table: the arena's global or friends' ranking, in LeaderboardRowView rows.
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

namespace rot.main.view
{
	public class LeaderboardTableView : MonoBehaviour
	{
		public SimpleWrapContent wrapContent;

		public void Show(LeaderBoardType type)
		{
			NGUITools.SetActive(gameObject, true);
			ArenaCacheData cache = Service.Get<ArenaCacheData>();
			wrapContent.Setup(type == LeaderBoardType.ARENA_FRIEND ? cache.GetCurrentLeaderBoardFriend() : cache.GetCurrentLeaderBoardGlobal());
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
}
