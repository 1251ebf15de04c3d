/*
 * Holds one VIP-points-per-mode row; type and diffType are set by SecondVipConfig.MapValue from
 * the mode and difficulty strings.
 */
namespace rot.config
{
	public class VipPointByModeInfo
	{
		public int id
		{
			get; set;
		}

		public string mode
		{
			get; set;
		}

		public string difficulty
		{
			get; set;
		}

		public int vipPoint
		{
			get; set;
		}

		public VipPointByModeType type
		{
			get; set;
		}

		public VipPointByModeDifficulty diffType
		{
			get; set;
		}
	}
}
