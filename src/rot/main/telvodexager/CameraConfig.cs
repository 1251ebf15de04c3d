/*
 * A Unity component holding camera presets for auto and manual modes, each in a normal and a near
 * variant, plus zoom settings. Init reads the stored near-camera preference, SetCameraInfo can
 * swap presets in from another prefab, and GetCameraInfo picks a preset from the mode and the
 * current camera type.
 */
using System;
using UnityEngine;

namespace rot.main.telvodexager
{
	public class CameraConfig : MonoBehaviour
	{
		[SerializeField]
		public CameraInfo auto;
		[SerializeField]
		public CameraInfo autoNear;
		[SerializeField]
		public CameraInfo manual;
		[SerializeField]
		public CameraInfo manualNear;
		[SerializeField]
		public CameraZoomInfo zoom;
		public float smooth;
		private CameraType camType;
		private string curConfigId = string.Empty;

		public void Init()
		{
			// A stored true gives camera type value 1; false or no stored value gives 0.
			camType = (CameraType)((PlayerPrefsX.GetBool("enableCamNear", false)) ? 1 : 0);
		}

		/// <summary>
		/// A repeated id returns early. The id is remembered before loading, and only auto and
		/// manual are copied from the loaded prefab's CameraConfig, while the near presets and zoom
		/// stay.
		/// </summary>
		public void SetCameraInfo(string id)
		{
			if (id.Equals(curConfigId)) return;
			curConfigId = id;
			GameObject obj = Resources.Load("Config/Camera/" + id) as GameObject;
			CameraConfig config = obj.GetComponent<CameraConfig>();
			auto = config.auto;
			manual = config.manual;
		}

		public CameraInfo GetCameraInfo(CameraMode mode)
		{
			if (mode == CameraMode.AUTO && camType == CameraType.NORMAL) return auto;
			if (mode == CameraMode.AUTO && camType == CameraType.NEAR) return autoNear;
			if (mode == CameraMode.MANUAL && camType == CameraType.NORMAL) return manual;
			// Every other combination, any unlisted mode included, falls back to manualNear.
			return manualNear;
		}

		public void SetCameraType(CameraType type)
		{
			camType = type;
		}

		public CameraType GetCameraType()
		{
			return camType;
		}
	}

	[Serializable]
	public class CameraInfo
	{
		public Vector3 distance;
		public Vector3 angle;
		public float fieldOfView;
	}

	[Serializable]
	public class CameraZoomInfo
	{
		public float zoomSmooth;
		public float zoomOffset;
		public float zoomFactor;
	}
}
