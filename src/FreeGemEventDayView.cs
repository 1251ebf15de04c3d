/*
 * Fills one free-gem day cell with a Day N title and its gem amount, ticking it when the day is at
 * or before the current day, so current day 3 ticks days 1 to 3.
 */
using drataTo.Utils.Core;
using UnityEngine;

public class FreeGemEventDayView : MonoBehaviour
{
    public UILabel lb_title;
    public UILabel lb_quantity;
    public GameObject wg_tick;

    public void Show(EventCheckInGemDay config) {
        string title = Utils.ShowText(LabelType.FIRT_LETTER_TO_UPPER, LocalizationText.DAY) + " " + config.day;
        lb_title.text = title;
        lb_quantity.text = config.gem.ToString();
        NGUITools.SetActiveSelf(wg_tick, config.day <= Service.Get<FreeGemTelvoDexager>().Currentday);
    }

 
}
