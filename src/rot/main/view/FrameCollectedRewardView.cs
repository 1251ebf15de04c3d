// A frame of the battle result listing rewards, a reward card each, laid out by its grid.
using rot.net.model;
using UnityEngine;

namespace rot.main.view
{
	public class FrameCollectedRewardView : MonoBehaviour
	{
		public UIGrid grid;

		protected GameObject rewardPrefab;

		public static GameObject GetRewardPrefab()
		{
			return Resources.Load<GameObject>("GUIPrefabs/Result/RewardCard");
		}

		public void Init()
		{
			rewardPrefab = GetRewardPrefab();
		}

		public void SetActive(bool value)
		{
			NGUITools.SetActive(gameObject, value);
		}

		// Adds cards while there are fewer than rewards; cards past the rewards hide.
		public void SetItems(ItemInfo[] items)
		{
			for (int i = grid.GetComponentsInChildren<RewardCardView>(true).Length; i < items.Length; i++)
			{
				NGUITools.AddChild(grid.gameObject, rewardPrefab);
			}
			RewardCardView[] cards = grid.GetComponentsInChildren<RewardCardView>(true);
			for (int i = 0; i < cards.Length; i++)
			{
				NGUITools.SetActive(cards[i].gameObject, i < items.Length);
				if (i < items.Length) cards[i].SetCard(items[i]);
			}
			grid.Reposition();
		}
	}
}
