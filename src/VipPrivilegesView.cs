/*
 * Shows the privileges text for a given VIP level in one label.
 */
using UnityEngine;

public class VipPrivilegesView : MonoBehaviour {

	public UILabel lb_privileges;

	private int vipId;

	public void Init(int vipId) {
		this.vipId = vipId;
		this.lb_privileges.text = VipTools.GetVipPrivilegesString(vipId);
	}
}
