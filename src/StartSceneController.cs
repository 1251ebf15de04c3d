using UnityEngine;
using rot;

/// <summary>
/// Boot scene that immediately loads SplashScreen.
/// </summary>
public class StartSceneController : MonoBehaviour {

	void Start () {
		Application.LoadLevel("SplashScreen");
	}
	
	void Update () {
		
	}

	
}
