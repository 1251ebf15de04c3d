/*
 * Sets the sign-in camera's orthographic size or field of view from a table keyed by screen aspect
 * ratio, divided by a scale factor. SetScaleCamera must run before Start, because the value is
 * applied only there.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.utils;

public class SignInSceneCameraScale : MonoBehaviour {

	private Dictionary<float,float> persCamSizes = new Dictionary<float,float>();

	private float originalSize = -1;
	private float scale = 1;
	
	private void Awake ()
	{
		persCamSizes[1.3333334f] = 57;
		persCamSizes[1.5f] = 57;
		persCamSizes[1.6f] = 57;
		persCamSizes[1.7f] = 57;
		persCamSizes[1.7777778f] = 57;
		persCamSizes[1.6666666f] = 57;
	}

	private void Start () {
		float actualRatio = 1.0f * Screen.width / Screen.height;		
		float bestFitFieldOfView = 777f;
		float bestFitCamSize = 3f;

		// Picks the entry whose key is nearest the screen's width/height ratio; 1920x1080 gives
		// 1.7777778, and every key currently maps to 57.
		foreach(KeyValuePair<float, float> entry in persCamSizes) {
			float ratio = Tools.Abs(actualRatio - entry.Key);
			if(ratio < bestFitFieldOfView) {
				bestFitFieldOfView = ratio;
				bestFitCamSize = entry.Value;
			}
		}

		if (originalSize == -1) {
			originalSize = bestFitCamSize;
		}

		if (camera.isOrthoGraphic)
			camera.orthographicSize = originalSize / scale;
		else
			camera.fieldOfView = originalSize / scale;
	}
	
	public void SetScaleCamera(float scale)
	{
		this.scale = scale;
	}
}
