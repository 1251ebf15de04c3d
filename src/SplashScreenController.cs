/*
 * Plays the startup splash and then loads IntroScene. Awake hides each bg2 image, makes the end of
 * the alpha fade load the scene, and starts PlayAllLogo. PlayAllLogo may play a full-screen video,
 * then shows the bg2 images one by one before loading. CheckAndLoadSplashScreen and the
 * self-restarting Play coroutine step through the same images but end with the alpha fade, whose
 * finish also loads IntroScene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using rot;
using System.Runtime.InteropServices;

public class SplashScreenController : MonoBehaviour {

	private const float DURATION_TWEEN = 0.5f;
	private const float HOLD = 3.0f;

	public string publisherVideo = string.Empty;
	public string publisherImg = string.Empty;

	public UITexture bg1;
	public UITexture[] bg2;
	public TweenAlpha alpha;

	void Awake()
	{
		alpha.duration = DURATION_TWEEN;
		// Hooked once here, so any run of the alpha tween forward ends in a scene load.
		alpha.onFinished.Add(new EventDelegate(() => {
			LoadScene();
		}));
		for(int i = 0; i < bg2.Length; i ++)
		{
			NGUITools.SetActiveSelf(bg2[i].gameObject, false);
		}
		StartCoroutine(PlayAllLogo());
	}

	IEnumerator PlayAllLogo()
	{
		print("SplashScreenStart");

		if(rot.PublisherMaster.PublisherMaster.Instance.publisher != rot.PublisherMaster.PublisherEnum.TalvoLio)
		{
			// Every publisher except TalvoLio gets the video, then a 0.5 s pause.
			play("Logo/TELBEFEN.mp4", FullScreenMovieControlMode.CancelOnInput);
			yield return new WaitForSeconds(DURATION_TWEEN);
		}

		// Each image replaces the one before it and holds for HOLD seconds; three images take nine
		// seconds in total.
		if(bg2.Length > 0)
		{
			for(int i = 0; i < bg2.Length; i++)
			{
				if(i > 0)
				{
					NGUITools.SetActiveSelf(bg2[i - 1].gameObject, false);
				}
				NGUITools.SetActiveSelf(bg2[i].gameObject, true);
				yield return new WaitForSeconds(HOLD);
			}

		}

		print("SplashScreenFinish");
		// The last image stays visible while the level loads.
		LoadScene();
		yield return null;
	}

	void CheckAndLoadSplashScreen(int index)
	{
		for(int i = 0; i < bg2.Length; i ++)
		{
			NGUITools.SetActiveSelf(bg2[i].gameObject, false);
		}
		if(bg2.Length > 0)
		{
			NGUITools.SetActiveSelf(bg1.gameObject, true);
			StartCoroutine(Play(index));
		}
		else
		{
			LoadScene();
		}
	}

	IEnumerator Play(int index)
	{
		if(index < bg2.Length)
		{
			if (index > 0)
			NGUITools.SetActiveSelf(bg2[index - 1].gameObject, false);
			NGUITools.SetActiveSelf(bg2[index].gameObject, true);
			yield return new WaitForSeconds(HOLD);
			// Each step starts a new coroutine for the next index. With two images, index 0 shows,
			// then index 1 shows, and index 2 falls through to the fade.
			StartCoroutine(Play(index + 1));
		}
		else
		{
			alpha.PlayForward();
		}

	}
		
	void LoadScene()
	{
		Application.LoadLevel("IntroScene");
	}

	/// <summary>
	/// The attributes give controlMode a default of Hidden when a caller leaves it out.
	/// </summary>
	void play(string StreamingAssetsAddress, [DefaultParameterValue(FullScreenMovieControlMode.Hidden)][Optional] FullScreenMovieControlMode controlMode)
	{
		Handheld.PlayFullScreenMovie(StreamingAssetsAddress, Color.black, controlMode);
	}
}
