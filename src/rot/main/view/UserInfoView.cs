/*
 * Strange view that shows the user's name and a label reading "EXP: " followed by the current
 * experience.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

namespace rot.main.view
{
	public class UserInfoView : strange.extensions.mediation.impl.View
	{
		public UILabel nameLb;
		public UILabel levelLb;

		public void Init()
		{
			UpdateUserData ();
		}

		public void UpdateUserData()
		{
			var userData = Service.Get<UserData>();
			nameLb.text = userData.name;
			levelLb.text = "EXP: " + userData.exp;
		}
	}
}
