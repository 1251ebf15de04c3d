// Who may join the guild (public, by request, closed): a toggle each; turning one on tells the guild info popup.
using Assets.Scripts.net.model.userdata;
using strange.extensions.mediation.impl;

namespace rot.main.guild
{
	public class GuildCreationRecruitmentView : View
	{
		// Indexed by GuildPrivacy.
		public UIToggle[] toggles;

		[Inject]
		public ChangeGuildPrivacySignal changeGuildPrivacySignal { get; set; }

		protected override void Awake()
		{
			base.Awake();
			for (int i = 0; i < toggles.Length; i++)
			{
				GuildPrivacy privacy = (GuildPrivacy)i;
				UIToggle toggle = toggles[i];
				toggle.onChange.Add(new EventDelegate(() => { if (toggle.value) changeGuildPrivacySignal.Dispatch(privacy); }));
			}
		}

		public void ResetDefault(GuildPrivacy privacy)
		{
			for (int i = 0; i < toggles.Length; i++)
			{
				toggles[i].value = i == (int)privacy;
			}
		}
	}
}
