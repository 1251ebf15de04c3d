/*
 * Plays a scripted camera show as a chain of segments, either CameraPathAnimator paths or clips on
 * the animation controller. Init links each path's finished event to the next segment.
 * SetFinishCallback attaches the caller's callback to the last path or to the controller's custom
 * event. Show activates the object, plays a dungeon-specific start sound when one exists and
 * starts the segment at _pathIndex. PlayByTag first places the camera on a tagged entity, disables
 * camera follow and slows time.
 */
using System;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.mediator;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace rot.main.view
{

	public class LeaderShowCamView : View
	{
		public enum ShowType
		{
			START,
			WIN,
		}

		public enum ControllerType
		{
			CAMERA_PATH,
			ANIMATION_CLIP
		}

		public ShowType type;
		public ControllerType controller;
		public CameraPathAnimator[] path;
		public AnimationClip[] clips;
		public CameraAnimationController animController;
		public GameObject cam;
		public bool playBossAnim;
		public bool playFlash;

		private int _pathIndex = 0;
		public int bossAnimIndex = 1;

		internal void Init()
		{
			gameObject.SetActive(false);

			// Resets the segment index, so a re-initialized view starts from the first segment.
			_pathIndex = 0;

			switch (controller)
			{
				case ControllerType.ANIMATION_CLIP:
					break;
				case ControllerType.CAMERA_PATH:
					// The last path is left out, so its end triggers only the finish callback and
					// not another PlayPath past the end of the array.
					for (int i = 0; i < path.Length - 1; i++)
					{
						path[i].AnimationFinishedEvent += PlayPath;
					}
					break;
			}
		}

		public void PlayByTag(string sTag)
		{
			Service.Get<SignalManager>().setupCamPosOnLeaderSignal.Dispatch(transform, sTag);
			Service.Get<SignalManager>().disableCamFollowSignal.Dispatch(true, 0);


			ScaleTime(0.15f);
			Show();
		}

		internal void Show()
		{
			NGUITools.SetActive(gameObject, true);
			UISfx sfx = UISfx.NONE;
			try
			{
				// The sound name is built from the current dungeon id. If no UISfx member matches,
				// Enum.Parse throws, the miss is logged and NONE is played.
				sfx = (UISfx)Enum.Parse(typeof(UISfx), "CAM_START_" + Service.Get<DungeonData>().CurrentDungeon.id);
			}
			catch (Exception)
			{
				DLog.Log("No sfx" + " CAM_START_" + Service.Get<DungeonData>().CurrentDungeon.id);
			}
			SoundManager.Get().PlaySfx(sfx);
			PlayPath();
		}

		internal void Destroy()
		{			
			Hide();
			// The view is hidden at once and the object is destroyed 1 s later.
			Destroy(gameObject, 1f);
		}

		internal void Hide()
		{
			gameObject.SetActive(false);
		}

		internal void ScaleTime(float s)
		{
			Time.timeScale = s;
		}

		internal void SetFinishCallback(LeaderShowCamMediator.FinishDelegate del)
		{
			switch (controller)
			{
				case ControllerType.CAMERA_PATH:
					GetLastPath().AnimationFinishedEvent += () => { del(); };
					break;
				case ControllerType.ANIMATION_CLIP:
					// In clip mode, the callback fires once the controller's elapsed time reaches
					// customEvent's time.
					animController.SetCallback(new EventDelegate(() => { del(); }));
					break;
			}
		}

		internal void RemoveFinishCallback(LeaderShowCamMediator.FinishDelegate del)
		{
			switch (controller)
			{
				case ControllerType.CAMERA_PATH:
					GetLastPath().AnimationFinishedEvent -= () => { del(); };
					break;
				case ControllerType.ANIMATION_CLIP:
					break;
			}
		}

		private CameraPathAnimator GetLastPath()
		{
			return path[path.Length - 1];
		}

		private AnimationClip GetLastAnim()
		{
			return clips[clips.Length - 1];
		}

		public void ForcePlayFlash()
		{
			Service.Get<SignalManager>().flashScreenSignal.Dispatch();
		}

		public void ForcePlayFade()
		{
			Service.Get<SignalManager>().fadeSceneSignal.Dispatch(true);
		}

		public void ForcePlayBossAnim()
		{
			Service.Get<SignalManager>().playVictoryAnimForTeamSignal.Dispatch("e");
		}

		void PlayPath()
		{
			// When enabled, the flash plays at the start of every segment in either controller
			// mode, as long as path has entries.
			if (playFlash && path.Length > 0)
			{
				Service.Get<SignalManager>().flashScreenSignal.Dispatch();
			}
			// The victory animation for tag "e" starts with the segment at bossAnimIndex; the
			// default of 1 is the second segment.
			if (playBossAnim && _pathIndex == bossAnimIndex)
			{
				Service.Get<SignalManager>().playVictoryAnimForTeamSignal.Dispatch("e");
			}

			switch (controller)
			{
				case ControllerType.CAMERA_PATH:
					path[_pathIndex].Seek(0);
					path[_pathIndex].Play();
					break;
				case ControllerType.ANIMATION_CLIP:
					animController.animation.Play(clips[_pathIndex].name);
					break;
			}

			// Advancing after playing means the next finished event plays the following segment.
			_pathIndex++;
		}
	}
}
