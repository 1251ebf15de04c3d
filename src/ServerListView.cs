/*
 * A MonoBehaviour whose Start and Update are empty, so it does nothing at runtime.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using rot.net;
using rot.main.telvodexager;

public class ServerListView : MonoBehaviour {
	void Start () {
	
	}
	
	void Update () {
	
	}
}
