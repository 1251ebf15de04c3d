// What a PvP fight takes and brings: the team's power and the arena keys left of their limit.
using drataTo.Utils.Core;
using UnityEngine;

public class PvPResourcesView : MonoBehaviour
{
	public UILabel lb_power;
	public UILabel lb_key;

	public void ShowPvp(TeamWithFormationBuffTelvoDexager team, int keys)
	{
		lb_power.text = Utils.NumberFormat(Utils.GetTeamPower(team));
		lb_key.text = keys + "/" + Service.Get<UserData>().GetKeyLimit(UserData.KeyCode.SecondArena);
	}
}
