/*
 * Attaches to a GameObject but does nothing: both Unity callbacks are empty.
 */
using rot.main.telvodexager;
using UnityEngine;

public class StarChestItemView : MonoBehaviour {

	void Start () {
		
	}
	
	void Update () {
		
	}
}
