/*
 * Builds and runs the skill focus camera tweens on the main camera. Init adds two field-of-view
 * tweens plus a position tween on the camera's root, configures them and hides the view. Show
 * zooms from the current field of view to minFOV while moving the root toward the leader entity
 * plus the camera system's distance. PlayTweenOut zooms back to the starting field of view.
 */
using Artemis;
using Artemis.Interface;
using drataTo.Utils.Core;
using rot.main.components;
using rot.main.systems;
using rot.utils;
using UnityEngine;

namespace rot.main.view
{
	public class LeaderSkillCamView : strange.extensions.mediation.impl.View
	{
		public float minFOV;
		public float timeScale;
		public AnimationCurve curveIn;
		public AnimationCurve curveOut;
		public float durationIn;
		public float durationOut;

		[HideInInspector]
		internal TweenFOV tweenIn;

		[HideInInspector]
		internal TweenFOV tweenOut;

		TweenPosition tweenPos;


		Transform camRoot;

		internal void Init()
		{
			GameObject camObj = Camera.main.gameObject;

			camRoot = Tools.GetObjRoot(camObj.transform);

			tweenIn = camObj.AddComponent<TweenFOV>();
			tweenOut = camObj.AddComponent<TweenFOV>();

			tweenPos = camRoot.gameObject.AddComponent<TweenPosition>();

			// Disabled so none of them plays until Show or PlayTweenOut. Setting ignoreTimeScale
			// to false makes them slow down along with Time.timeScale.
			tweenIn.enabled = tweenOut.enabled = tweenPos.enabled = false;

			tweenOut.ignoreTimeScale =
				tweenPos.ignoreTimeScale =
				tweenIn.ignoreTimeScale =
				false;

			tweenIn.animationCurve = curveIn;
			tweenIn.duration = durationIn;

			tweenOut.animationCurve = curveOut;
			tweenOut.duration = durationOut;

			tweenPos.animationCurve = curveIn;
			tweenPos.duration = durationIn;

			Hide();
		}

		internal void Show()
		{
			gameObject.SetActive(true);

			Camera cam = Camera.main;

			float iniFOV = cam.fieldOfView;

			// The out tween mirrors the in tween, so zooming out returns exactly to the field of
			// view captured by this Show.
			tweenOut.to = tweenIn.from = iniFOV;

			tweenOut.from = tweenIn.to = minFOV;

			tweenPos.from = camRoot.localPosition;

			tweenPos.to = GetTargetPosition();

			// Curves and durations are applied again on every Show, so field changes made after
			// Init take effect.
			tweenIn.animationCurve = curveIn;
			tweenIn.duration = durationIn;

			tweenOut.animationCurve = curveOut;
			tweenOut.duration = durationOut;

			tweenPos.animationCurve = curveIn;
			tweenPos.duration = durationIn;

			tweenIn.ResetToBeginning();
			tweenIn.PlayForward();

			tweenPos.ResetToBeginning();
			tweenPos.PlayForward();
		}

		internal void Hide()
		{
			gameObject.SetActive(false);
		}

		internal void PlayTweenOut()
		{
			tweenOut.ResetToBeginning();
			tweenOut.PlayForward();
		}

		Vector3 GetTargetPosition()
		{
			Vector3 tPos = Service.Get<EntityWorld>().TagManager.GetEntity("l").GetComponent<TransformComponent>().absolutePosWorldView;

			// Adding the camera system's distance keeps the root offset from the leader instead of
			// landing on the leader's position.
			tPos += Service.Get<EntityWorld>().SystemManager.GetSystem<CameraSystem>().GetDistance();
			return tPos;
		}
	}
}
