/*
 * Holds one end-of-season reward row for a rank and grade: reward type and quantity.
 */
using UnityEngine;

namespace rot.config
{
	public class SecondArenaConfigEndSeasonRewardsItem
	{
		public int id
		{
			get; set;
		}

		public int rank
		{
			get; set;
		}

		public int gradeOfRank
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
