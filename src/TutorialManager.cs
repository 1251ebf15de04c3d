// Where the player is in the tutorials. The steps themselves (dialogs, pointers) are not in this code
// base: a running step waits for one TutorialKey, and the dispatch of that key ends it.
using drataTo.Utils.Core;
using rot.net;
using UnityEngine;

public class TutorialManager
{
	// The first two story dungeons, which the basic tutorial plays.
	public const int MAP_1_1_TRIGGER = 1;
	public const int MAP_1_2_TRIGGER = 2;

	// The tutorial step (the server keeps it) at which each tutorial is over.
	public const int BASIC_TUT_END_STEP = 10;
	public const int ARENA_TUT_END_STEP = 11;
	public const int CRUSADE_TUT_END_STEP = 12;

	// The key the running step waits for; null while no step runs.
	public TutorialKey? waitingKey;

	public TutorialManager()
	{
		Service.Set(this);
	}

	public bool IsInTutorial()
	{
		return waitingKey != null;
	}

	public bool IsInTutorialWithKey(TutorialKey key)
	{
		return waitingKey == key;
	}

	// Ends the running step when it waits for this key, and reports the next step to the server.
	public void Dispatch(TutorialKey key)
	{
		if (waitingKey != key) return;
		waitingKey = null;
		global::UserData user = Service.Get<global::UserData>();
		user.tutorialData.step++;
		GameObject.Find("Connector").GetComponent<ROTConnector>().SendTutorialUpdateProgressRequest(user.tutorialData.step);
	}

	public void ForceStopTutorial()
	{
		waitingKey = null;
	}

	public bool IsCompleteBasicTut()
	{
		return Step() >= BASIC_TUT_END_STEP;
	}

	public bool IsCompleteArenaTut()
	{
		return Step() >= ARENA_TUT_END_STEP;
	}

	public bool IsCompleteCrusadeTut()
	{
		return Step() >= CRUSADE_TUT_END_STEP;
	}

	int Step()
	{
		return Service.Get<global::UserData>().tutorialData.step;
	}
}
