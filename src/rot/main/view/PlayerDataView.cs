// The top-left corner of the resource bar on the player's screens: avatar, name and level.
using drataTo.Utils.Core;
using UnityEngine;

namespace rot.main.view
{
	public class PlayerDataView : MonoBehaviour
	{
		public UIWidget bg;
		public UISprite avatar;
		public UILabel lb_name;
		public UILabel lb_level;

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
			UserData user = Service.Get<UserData>();
			Utils.GetAvatar(user.avatar, avatar);
			lb_name.text = user.displayName;
			lb_level.text = user.GetLevel().ToString();
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}
	}
}
