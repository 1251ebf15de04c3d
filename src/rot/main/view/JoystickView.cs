/*
 * Bridges the RotJoystick on this object to an ICallback. Init publishes the joystick in
 * GameStaticData and subscribes to its start, drag and finish events. These are forwarded as
 * JOYSTICK_MOVE_START, JOYSTICK_MOVE and JOYSTICK_MOVE_END. The callback field must be set before
 * the first joystick event arrives.
 */
using Artemis.Interface;
using drataTo.Utils.Core;
using rot.utils;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.telvodexager;

namespace rot.main.view {

	public class JoystickView : View {

		[HideInInspector]
		public GameObject obj;

		public ICallback callback;

		public void Init() {
			RotJoystick joystick = GetComponent<RotJoystick>();
			Service.Get<GameStaticData>().joystick = joystick;
			joystick.onStartDelegate += OnJoystickStart;
			joystick.onDragDelegate += OnJoystickDrag;
			joystick.onFinishDelegate += OnJoystickFinish;
		}

		public void Hide() {
			obj.SetActive(false);
		}

		private void OnJoystickStart() {
			callback.Callback(ActionType.JOYSTICK_MOVE_START, null);
		}

		private void OnJoystickDrag(Vector2 delta) {
			// The screen drag is mapped onto the ground plane as (x, 0, y) and normalized to a
			// direction only. For example, (3, 4) becomes (0.6, 0, 0.8); a zero delta stays zero.
			Vector3 v = new Vector3(delta.x, 0, delta.y).normalized;
			callback.Callback(ActionType.JOYSTICK_MOVE, new object[] { v });
		}

		private void OnJoystickFinish() {
			callback.Callback(ActionType.JOYSTICK_MOVE_END, null);
		}

	}

}
