/*
 * Requests the map editor once on start, then destroys its own GameObject.
 */
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class MapEditorStart : MonoBehaviour
{
	void Start ()
	{
		Service.Get<SignalManager>().openMapEditorSignal.Dispatch();
		Object.Destroy(gameObject);
	}
}
