// A colour choice for the guild flag: marked while it is the flag's colour; a tap makes it the flag's colour.
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.guild
{
	public class GuildCreationFlagColorSelection : View
	{
		public GuildFlagColorType color;
		public GameObject selected;

		[Inject]
		public ChangeGuildFlagColorSignal changeGuildFlagColorSignal { get; set; }

		protected override void Start()
		{
			base.Start();
			changeGuildFlagColorSignal.AddListener(OnChangeFlagColor);
		}

		protected override void OnDestroy()
		{
			changeGuildFlagColorSignal.RemoveListener(OnChangeFlagColor);
			base.OnDestroy();
		}

		public void OnChangeFlagColor(GuildFlagColorType current)
		{
			NGUITools.SetActive(selected, current == color);
		}

		void OnClick()
		{
			changeGuildFlagColorSignal.Dispatch(color);
		}
	}
}
