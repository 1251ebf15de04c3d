/*
 * Plays the intro. On Awake it puts a logo effect prefab under the logo camera and prepares a
 * delayed scale tween that starts disabled. Each time the object is enabled, StartIntro starts two
 * coroutines: one plays the login music after a delay, the other begins loading the main scene
 * additively. Both coroutines are started through RotCoroutiner, not through this MonoBehaviour's
 * own StartCoroutine.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class IntroController : MonoBehaviour {

	private const float DELAY_ACTIVE_LOGO = 0.2f;

	private const float LOGIN_EFFECT_DURATION = 1f;

	private const float DELAY_TWEEN_LOGO = 2.5f;

	public TweenAlpha tweenMask;

	public GameObject logoAnchorInCamera2d;

	public Camera uiCamera;

	public Camera logoCamera;

	private TweenScale tweenScale;

	private TweenPosition tweenLogo;

	private void Awake() {
		var prefab = Resources.Load<GameObject>(GetIntroPath());
		var logo = NGUITools.AddChild(logoCamera.gameObject, prefab);
		// Copies the prefab's authored local transform onto the instance, replacing the reset
		// transform that AddChild gives it.
		logo.transform.localPosition = prefab.transform.localPosition;
		logo.transform.eulerAngles = prefab.transform.eulerAngles;
		logo.transform.localScale = prefab.transform.localScale;
		logo.layer = logoCamera.gameObject.layer;
		// Sets the layer on the root and then on every child, so the logo camera sees the whole
		// effect and not just its root.
		NGUITools.SetChildLayer(logo.transform, logo.layer);
		tweenLogo = logo.GetComponent<TweenPosition>();
		// Scales the logo to half size over 1 s, starting 2.5 s after the tween runs.
		// TweenScale.Begin enables the tween, so it is switched off right after to stop it playing
		// now.
		tweenScale = TweenScale.Begin(tweenLogo.gameObject, LOGIN_EFFECT_DURATION, new Vector3(0.5f, 0.5f, 0.5f));
		tweenScale.delay = DELAY_TWEEN_LOGO;
		tweenScale.duration = LOGIN_EFFECT_DURATION;
		tweenScale.enabled = false;
	}

	private void OnEnable() {
		StartIntro();
	}

	public void StartIntro() {
		RotCoroutiner.StartCoroutine(DelayPlaySound());
		RotCoroutiner.StartCoroutine(ShowLogo());
	}

	private IEnumerator ShowLogo() {
		// Waits one frame before the scene load starts.
		yield return null;
		Vector3 viewport = uiCamera.WorldToViewportPoint(logoAnchorInCamera2d.transform.position);
		viewport.z = 15;
		Vector3 world = logoCamera.ViewportToWorldPoint(viewport);
		float scale = GetScale();
		// Starts an additive async load of MainContext, then makes the mask texture fully
		// transparent.
		EventDelegate loadMainDelegate = new EventDelegate(delegate {
			Application.LoadLevelAdditiveAsync("MainContext");
		});
		loadMainDelegate.Execute();
		tweenMask.GetComponent<UITexture>().alpha = 0;
	}

	/// <summary>
	/// Both branches return the same path, so every language loads the same intro prefab.
	/// </summary>
	private string GetIntroPath() {
		LanguageType type = Utils.GetCurrentLanguageType();
		switch (type) {
			case LanguageType.English: return "Effect/Effect_UI/Intro_taiwan/Intro_Taiwan";
			default: return "Effect/Effect_UI/Intro_taiwan/Intro_Taiwan";
		}
	}

	/// <summary>
	/// Returns 0.7 for either Chinese language and 0.5 for all other languages.
	/// </summary>
	private float GetScale() {
		LanguageType type = Utils.GetCurrentLanguageType();
		switch (type) {
			case LanguageType.SimplifiedChinese:
			case LanguageType.TraditionalChinese:
				return 0.7f;
			default: return 0.5f;
		}
	}

	private IEnumerator DelayPlaySound() {
		float offset = 1.7f;
		// The music starts 2.5 + 1.7 = 4.2 s after StartIntro. A failure in the sound lookup or in
		// playback is logged instead of ending the coroutine with an exception.
		yield return new WaitForSeconds(DELAY_TWEEN_LOGO + offset);
		try {
			SoundManager.Get().playMusic(ScriptableObjectData.soundConfig.GetMusicPath(MusicScene.LOGIN), 1);
		}
		catch (Exception e) {
			DLog.Log(e);
		}
	}

	private bool PlayIntro() {
		return false;
	}
}
