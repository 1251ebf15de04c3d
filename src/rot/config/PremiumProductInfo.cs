/*
 * Holds one premium store product. The string constants match the literals PremiumShopConfig
 * compares type and availability against. The package id constants match the ids it looks up
 * directly, for example 10090031 for the normal monthly package. Matching is case-sensitive.
 */
namespace rot.config
{
	public class PremiumProductInfo
	{
		public const string INSTANT_GEM = "InstantGem";

		public const string MONTHLY_GEM = "MonthlyGem";

		public const string DISABLED = "Disabled";

		public const string ENABLED = "Enabled";

		public const int NORMAL_MONTHLY_PACKAGE_ID = 10090031;

        public const int PREMIUM_MONTHLY_PACKAGE_ID = 10090032;

        public const int BASIC_PACK = 10090012;

        public const int STANDARD_PACK = 10090013;

        public const int ADVANCED_PACK = 10090014;

        public int id
		{
			get; set;
		}

		public bool eventBased
		{
			get; set;
		}

		public string type
		{
			get; set;
		}

		public string availability
		{
			get; set;
		}

		public string name
		{
			get; set;
		}

		public string sku
		{
			get; set;
		}

		public double realMoney
		{
			get; set;
		}

		public string priceLocalizationKey
		{
			get; set;
		}
	}
}
