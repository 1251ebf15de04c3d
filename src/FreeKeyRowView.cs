/*
 * Shows one free-key time slot, chosen by the id set on the component, with a note giving the key
 * count and hour window, and a claim button. The button appears only while the slot's window is
 * open and its key is unclaimed. The row is refreshed on enable, by the mediator's signal and once
 * from Update.
 */
using UnityEngine;
using rot.tools.gameEvent;
using drataTo.Utils.Core;
using System;
using strange.extensions.mediation.impl;
using rot.main.telvodexager;

public class FreeKeyRowView : View {
    public UILabel lb_note;
    public UILabel lb_key;
    public int id;
    public GameObject btn_claim;

    private const float DELAY = 30f;
    private float time;

    void Awake() {
        UIEventListener.Get(btn_claim).onClick += Claim;
    }

    void OnEnable() {
        UpdateStatus();
    }


    public void UpdateStatus() {
        EventConfig config = Service.Get<ConfigManager>().GetEventConfig();
        int index = id;
        FreeKeyGift gift = config.GetFreeKeyGift(index);
        TimeSpan offset = Utils.GetTimeOffset();
        // Hours are padded to two digits and given zero minutes: time 9 with duration 3 gives
        // 09:00 to 12:00.
        string start = TimeToString(gift.time) + ":00";
        string end = TimeToString(gift.time + gift.duration) + ":00";
        lb_note.text = string.Format(LocalizationText.FREE_KEY_NOTE, gift.keys, start, end);
        lb_key.text = gift.keys.ToString();


        bool free = GameEventTool.InFreeKeyEventDuration(gift);
        bool claim = !GameEventTool.HasClaimFreeKey(index);
        NGUITools.SetActive(btn_claim.gameObject, free && claim);
    }

    private string TimeToString(int time) {
        return time >= 10 ? time.ToString() : "0" + time;
    }

    private void Claim(GameObject o) {
        // The claim targets the slot for the current time, which need not be this row's id.
        Service.Get<CacheServerRequestData>().claimFreeKeyId = GameEventTool.GetFreeKeyIDInCurrentTime();
        Service.Get<SignalManager>().sendClaimFreeKeySignal.Dispatch();
    }


    void Update() {
        // The timer is never reset, so this check runs once, about 30 seconds after the first
        // frame, and refreshes only if a slot is open and differs from freeKeyClaim.
        if (time <= DELAY) {
            time += Time.deltaTime;
            if (time > DELAY) {
                int id = GameEventTool.GetFreeKeyIDInCurrentTime();
                if (id != -1 && id != Service.Get<GameStaticData>().freeKeyClaim) {
                    UpdateStatus();
                }

            }
        }
    }
}
