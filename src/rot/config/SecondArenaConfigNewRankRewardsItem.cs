/*
 * Holds one reward row granted on reaching a rank: type and quantity.
 */
using UnityEngine;
namespace rot.config
{
	public class SecondArenaConfigNewRankRewardsItem
	{
		public int id
		{
			get; set;
		}

		public int rank
		{
			get; set;
		}

		public string type
		{
			get; set;
		}

		public int quantity
		{
			get; set;
		}
	}
}
