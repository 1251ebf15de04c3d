/*
 * Declares a MonoBehaviour with empty Start and Update methods.
 */
using rot.main.releaseNewHero;
using rot.main.signals;
using UnityEngine;

public class ReleaseNewHeroExchangePopupMediator : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	}
}
