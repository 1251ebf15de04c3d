/*
 * Runs the skill focus camera. On the focus signal it slows game time to the view's timeScale and
 * zooms in. When the zoom-in tween finishes, it restores time and zooms out. A coroutine hides the
 * view and re-enables camera follow after both tween durations.
 */
using rot.main.components;
using rot.main.logic;
using rot.main.signals;
using rot.main.systems;
using rot.main.view;
using strange.extensions.mediation.impl;
using System.Collections;
using UnityEngine;

namespace rot.main.mediator
{
	public class LeaderSkillCamMediator : Mediator
	{
		[Inject]
		public LeaderSkillCamView view { get; set; }

		[Inject]
		public FocusSkillSignal focusSignal { get; set; }

		[Inject]
		public DisableCamFollowSignal disableFollowSignal { get; set; }

		[Inject]
		public GameEngine engine { get; set; }

		public override void OnRegister()
		{
			focusSignal.AddListener(Show);
			view.Init();
			// Added once at registration, so every completed zoom-in triggers the zoom-out.
			view.tweenIn.onFinished.Add(new EventDelegate(PlayTweenOut));
		}

		public override void OnRemove()
		{
			focusSignal.RemoveListener(Show);
		}

		void OnDestroy()
		{
			OnRemove();
		}

		void Show()
		{
			ScaleTime(view.timeScale);
			view.Show();

			StartCoroutine(AutoHide());
		}

		void Hide()
		{
			view.Hide();
			disableFollowSignal.Dispatch(false, 1);
		}

		void PlayTweenOut()
		{
			ScaleTime(1f);
			view.PlayTweenOut();
		}

		void ScaleTime(float s)
		{
			// Both the Unity clock and the game engine are scaled, so they stay in step.
			Time.timeScale = s;
			engine.Scale(s);
		}

		IEnumerator AutoHide()
		{
			// WaitForSeconds counts scaled time, so while timeScale is reduced this wait lasts
			// longer in real time.
			yield return new WaitForSeconds(view.tweenIn.duration + view.tweenOut.duration);
			Hide();
		}
	}
}
