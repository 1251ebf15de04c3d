/*
 * Declares a MonoBehaviour with empty Start and Update methods.
 */
using UnityEngine;

public class ReleaseNewHeroExchangePopup : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	}
}
