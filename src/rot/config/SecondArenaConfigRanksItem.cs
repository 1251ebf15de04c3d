/*
 * Holds one arena rank and grade row, with a combined text key and an optional leaderboard cutoff
 * used by IsInRank.
 */
namespace rot.config
{
	using UnityEngine;

	public class SecondArenaConfigRanksItem
	{
		public int id
		{
			get; set;
		}

		public int rank
		{
			get; set;
		}

		public string name
		{
			get; set;
		}

		public int gradeOfRank
		{
			get; set;
		}

		public int arenaPoint
		{
			get; set;
		}

		public string arenaKey
		{
			get
			{
                // Joins the digits with no separator; for example, rank 3 and grade 2 give "32".
                return this.rank.ToString() + this.gradeOfRank.ToString();
            }
		}

        public int[] leaderBoardRank
		{
			get; set;
		}

		/// <summary>
		/// A null or empty array accepts any rank. One element is an upper bound. With two or more
		/// elements only element 1 is used, so with {11, 50} rank 30 passes and rank 51 fails, and
		/// element 0 is never read.
		/// </summary>
		public bool IsInRank(int rank)
		{
			if (this.leaderBoardRank == null || this.leaderBoardRank.Length == 0)
			{
				return true;
			}

			if (this.leaderBoardRank.Length == 1)
			{
				return rank <= this.leaderBoardRank[0];
			}
			else
			{
				return rank <= this.leaderBoardRank[1];
			}
		}
	}
}
