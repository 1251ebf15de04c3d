/*
 * Shows the free-gem check-in event page. Awake creates one day cell per configured day under the
 * day table and requests the banner texture, which is assigned in its callback. Each enable
 * refreshes the date-range and total-gem tips and every day cell, then repositions the table.
 * Update rewrites the remaining-time label every frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drataTo.Utils.Core;
using UnityEngine;

public class FreeGemEventView : MonoBehaviour
{
    public UILabel lb_tip1;
    public UILabel lb_tip2;
    public UILabel lb_tip3;
    public UILabel lb_timeRemain;

    public UITable tb_tip;
    public UITable tb_day;
    public UITexture banner;

    List<FreeGemEventDayView> days = new List<FreeGemEventDayView>();

    private FreeGemTelvoDexager TelvoDexager {
        // Resolves the service on each access instead of keeping a reference.
        get {return Service.Get<FreeGemTelvoDexager>();}
    }

    void Awake()
    {
        InitTable();
        RotTextureTools.OnGetTextureSuccess onGetTextureSuccess = delegate (Texture texture) {
            banner.mainTexture = texture;
        };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BANNER_FREEGEM, onGetTextureSuccess);

    }

    void OnEnable() {
        UpdateText();
        UpdateDataTable();
        tb_day.Reposition();
    }

    private void InitTable() {
        // Cells are created only here, and UpdateDataTable later pairs them with the day list by
        // position.
        List<EventCheckInGemDay> data = TelvoDexager.GetCheckInGemDays();
        GameObject eventItemPrefab = Resources.Load<GameObject>("GUIPrefabs/Event/FreeGemDayView");
        for (int i = 0; i < data.Count; i++) {
            GameObject item = NGUITools.AddChild(tb_day.gameObject, eventItemPrefab);
            days.Add(item.GetComponent<FreeGemEventDayView>());
        }
    }

    private void UpdateDataTable() {
        List<EventCheckInGemDay> data = TelvoDexager.GetCheckInGemDays();
        for (int i = 0; i < days.Count; i++) {
            days[i].Show(data[i]);
        }
       
    }

    private void UpdateText() {
        EventInfo info = TelvoDexager.GetEventInfo();
        DateTime startEvent = Utils.ConvertStringToDateTime(info.from);
        DateTime endEvent = Utils.ConvertStringToDateTime(info.to);

        // Start and end are written as day/month with no leading zeros.
        lb_tip1.text = string.Format(LocalizationText.FREE_GEM_TIP_1, (startEvent.Day + "/" + startEvent.Month), (endEvent.Day + "/" + endEvent.Month));
        lb_tip2.text = string.Format(LocalizationText.FREE_GEM_TIP_2, TelvoDexager.TotalGemCanReceive().ToString());
        lb_tip3.text = LocalizationText.FREE_GEM_TIP_3;
        // Repositioned after the texts change, so the tip rows are laid out again.
        tb_tip.Reposition();
        DLog.Log("update text");
    }

    private void Update() {
        SetTimeRemain();
    }

    private void SetTimeRemain() {
        lb_timeRemain.text = LocalizationText.TIME_REMAINING + Utils.LongTimeToString(TelvoDexager.RemainTime);
    }
}
