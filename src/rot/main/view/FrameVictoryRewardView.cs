// A frame of the battle result listing the stage's victory rewards.
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.view
{
	public class FrameVictoryRewardView : FrameCollectedRewardView
	{
		public void Init(GameObject rewardPrefab)
		{
			this.rewardPrefab = rewardPrefab;
			SetItems(Service.Get<TemporaryCollectedRewardData>().GetVictoryRewards());
		}
	}
}
