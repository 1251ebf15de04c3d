/*
 * Holds one language option row; it starts enabled unless the loaded data sets enable.
 */
namespace rot.config
{
	public class LanguageSettingInfo
	{
		/// <summary>
		/// Defaults enable to true, so a row that leaves it out is still listed by SettingConfig.
		/// </summary>
		public LanguageSettingInfo()
		{
			this.enable = true;
		}

		public string name
		{
			get; set;
		}

		public string icon
		{
			get; set;
		}

		public string type
		{
			get; set;
		}

		public bool enable
		{
			get; set;
		}
	}
}
