/*
 * Declares a MonoBehaviour with empty Start and Update methods.
 */
using rot.config;
using rot.main.telvodexager;
using rot.main.signals;
using strange.extensions.mediation.impl;

public class RankingTopPlayerMediator : UnityEngine.MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	
	}
}
