/*
 * Persistent singleton that turns app lifecycle and key input into callbacks. Other code adds or
 * removes pause and back listeners: onBack runs when Escape is released outside the tutorial, and
 * onPause runs when the app loses focus or is paused. In debug builds, Q unpauses game time,
 * leaves battle and loads a scene chosen by the current scene type. Exceptions from these calls
 * are caught and dropped.
 */
using System;
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class ApplicationController : MonoBehaviour
{
	public static ApplicationController instance;

	/// <summary>
	/// Both delegates start with an empty handler, so invoking them needs no null check even before
	/// any listener is added.
	/// </summary>
	private Action onPause = delegate () { };
	private Action onBack = delegate () { };

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		instance = this;
	}

	public void AddListenerOnPause(Action action)
	{
		try {
			onPause += action;
		}
		catch(Exception e) {}
	}

	public void RemoveListenerOnPause(Action action)
	{
		try {
			onPause -= action;
		}
		catch(Exception e) {}
	}

	public void AddListenerOnBack(Action action)
	{
		try {
			onBack += action;
		}
		catch(Exception e) {}
	}

	public void RemoveListenerOnBack(Action action)
	{
		try {
			onBack -= action;
		}
		catch(Exception e) {}
	}

	void Update()
	{
		//back to loading
	  if (Utils.IsDebugBuild() && Input.GetKeyDown(KeyCode.Q))
	  {
        Service.Get<SignalManager>().pauseGameTimeSignal.Dispatch(false);
	  	Service.Get<SignalManager>().exitBattleSceneSignal.Dispatch();
      switch (Service.Get<GameStaticData>().currentScene)
      {
        case SceneType.IN_ARENA:
        case SceneType.IN_CRUSADE:
          Application.LoadLevel("PvpArenaEditor");
          break;
        default:
          Service.Get<SignalManager>().loadSceneTeamEditor.Dispatch();
          break;
      }
	  }

		//back to exit game popup
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			try
			{
				if (!Service.Get<TutorialManager>().IsInTutorial())
				{
					onBack();
				}
			}
			catch(Exception e) {}
		}
	}

	void OnApplicationFocus(bool hasFocus)
	{
		if (!hasFocus)
		{
			try
			{
				onPause();
			}
			catch(Exception e) {}
		}
	}

	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			try
			{
				onPause();
			}
			catch(Exception e) {}
		}
	}
}
