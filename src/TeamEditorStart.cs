/*
 * Dispatches the open-team-editor signal on start, then destroys its own GameObject.
 */
using UnityEngine;

public class TeamEditorStart : MonoBehaviour {

	private void Start(){
		drataTo.Utils.Core.Service.Get<rot.main.telvodexager.SignalManager>().openTeamEditorSignal.Dispatch();
		Destroy(this.gameObject);
	}
}
