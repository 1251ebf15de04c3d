// The top-left corner of the resource bar on the guild's screens: the joined guild's name and level.
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.view
{
	public class GuildDataView : MonoBehaviour
	{
		public UIWidget bg;
		public UILabel lb_name;
		public UILabel lb_level;

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			Assets.Scripts.net.model.userdata.Guild guild = Service.Get<UserData>().userGuildData.joinedGuild;
			lb_name.text = guild.name;
			lb_level.text = guild.level.ToString();
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
}
