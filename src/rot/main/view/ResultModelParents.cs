// The 3D stage of the battle result: a slot for each hero model, the camera that films them, and the win or lose effect.
using UnityEngine;

namespace rot.main.view
{
	public class ResultModelParents : MonoBehaviour
	{
		public GameObject[] modelParents;
		public Camera cam;
		public GameObject winEffect;
		public GameObject loseEffect;

		public void Show()
		{
			NGUITools.SetActive(gameObject, true);
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		public void WinEffect()
		{
			NGUITools.SetActive(winEffect, true);
			NGUITools.SetActive(loseEffect, false);
		}

		public void LoseEffect()
		{
			NGUITools.SetActive(winEffect, false);
			NGUITools.SetActive(loseEffect, true);
		}
	}
}
