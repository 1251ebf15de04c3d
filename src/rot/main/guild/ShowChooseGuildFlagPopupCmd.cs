// Opens the guild flag choice with the guild's current flag selected.

namespace rot.main.guild
{
	public class ShowChooseGuildFlagPopupCmd : BaseShowPopupCmd
	{
		[Inject]
		public int flagId { get; set; }

		public override void Execute()
		{
			GetInstance<ChooseGuildFlagPopup>().Show(flagId);
		}

		protected override string GetAssetPath()
		{
			return "GUIPrefabs/Guild/ChooseGuildFlagPopup";
		}

		protected override string GetInjectName()
		{
			return string.Empty;
		}
	}
}
