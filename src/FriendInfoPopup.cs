/*
 * Shows a friend's name and avatar, with buttons to visit their home or send a clover. The send
 * button and the cooldown label follow whether a clover has already been sent to that user. Show
 * stores the friend data and back delegate before the display helpers run, because those helpers
 * read data. SendCloverSuccess is called from outside and refreshes the popup only when the id
 * matches the friend on screen.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class FriendInfoPopup : BasePopup 
{
	//=========================================INSPECTOR AREA========================
	public UILabel lb_name;
	public UITexture avatar;
	public UILabel 	lb_clover;
	public UILabel 	lb_cooldown;
	public GameObject btn_home;
	public GameObject btn_clover;
	public GameObject btn_close;
	public GameObject btn_hideClover;
	
	//=========================================VARIABLE==============================
	FriendData		data;
	EventDelegate   backDelegate; 

	/// <summary>
	/// Update refreshes the cooldown label once, when time first reaches this many seconds; no code
	/// here resets time, so the refresh does not repeat.
	/// </summary>
	const float DELAY = 1;
	float time = 0;
	protected override void Awake ()
	{
		base.Awake ();
		UIEventListener.Get (btn_close).onClick += Hide;
		UIEventListener.Get (btn_home).onClick += GoHome;
		UIEventListener.Get (btn_clover).onClick += SendClover;
	}

	public void Show (FriendData friendData, EventDelegate back)
	{
		data = friendData;
		backDelegate = back;
		NGUITools.SetActive (gameObject, true);
		ShowData ();
		CheckLockSendClover ();
	}

	void ShowData ()
	{
		lb_name.text = data.displayName;
		Utils.GetAvatar (data.avatar, avatar);
	}

	void Hide (GameObject o)
	{
		Hide ();
	}

	protected override MethodClickAndroidBack MethodClickAndroidBack ()
	{
		return global::MethodClickAndroidBack.Close;
	}

	void GoHome (GameObject o)
	{
		string[] str = new string[ ] {data.displayName,  data.userId };
		Service.Get<SignalManager> ().showVisitUserConfirmPopupSignal.Dispatch (Purpose.SCENARIO_1, str, backDelegate);
	}

	void SendClover (GameObject o)
	{
		Service.Get<FriendTelvoDexager> ().SendClover (data.userId, false);
	}
	
	void CheckLockSendClover(){
		bool isSended = Service.Get<FriendTelvoDexager>().IsSendClover(data.userId);
		// Only one of the two clover buttons is visible, picked by whether a clover was already
		// sent to this user.
		NGUITools.SetActive(btn_hideClover, isSended);
		NGUITools.SetActive(btn_clover, !isSended);
		UpdateCooldownTime();
	}
	
	void UpdateCooldownTime(){
		bool isSended = Service.Get<FriendTelvoDexager>().IsSendClover(data.userId);
		 lb_cooldown.text = string.Empty;
		if (isSended) {
			lb_cooldown.text = Utils.GetNextDayTime(1);
		}
	}

	public void SendCloverSuccess(string userID){
		if (IsThisView(userID)){
			CheckLockSendClover();
		}
	}

	bool IsThisView(string userID){
		// This matches only while the popup is active and holds data, so success signals for other
		// friends or for a hidden popup are ignored.
		if (NGUITools.GetActive(this.gameObject) && data != null && data.userId == userID){
			return true;
		}
		return false;
	}

	void Update ()
	{
		if (data != null) {
			if (time < DELAY) {
				time += Time.deltaTime;
				if (time >= DELAY) {
					UpdateCooldownTime ();
				}
			}
		}
	}
}
