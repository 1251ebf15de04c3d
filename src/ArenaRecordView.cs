/*
 * Displays one arena battle-log entry as a row in a wrap-content list and lets the player visit
 * the defender. OnShow casts the incoming data to SecondArenaRecordData and keeps it in battleLog.
 * It then fills the flag, result text, elapsed time, avatar, points and name from that record. The
 * visit button is wired once in Awake and later reads the same battleLog to build the confirm
 * popup request.
 */
using UnityEngine;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using System.Diagnostics.CodeAnalysis;
using rot.telvoDexager;

public class ArenaRecordView : WrapContentItemView
{

    static readonly Color32 YELLOW = new Color32(254, 240, 119, 255);
    static readonly Color32 WHITE = new Color32(255, 255, 255, 255);

    public UISprite sp_flag;
    public UITexture sp_avatar;
    public UILabel lb_winlose;
    public UILabel lb_arenaPoint;
    public UILabel lb_arenaPointAdjustment;
    public UILabel lb_defenderlevel;
    public UILabel lb_name;
    public UILabel lb_time;
    public GameObject btn_visit;
    private SecondArenaRecordData battleLog;

    void Awake()
    {
       UIEventListener.Get(btn_visit).onClick += Visit;
    }

    protected override void OnShow(WrapContentData data)
    {
        base.OnShow(data);
        this.battleLog = data as SecondArenaRecordData;
        sp_flag.spriteName = battleLog.win ? "win" : "lose";
        System.DateTime start = new System.DateTime(1970, 1, 1,8,0,0, System.DateTimeKind.Utc);
        // Elapsed seconds are the current time, as seconds since 1970-01-01, minus the record's
        // timeInSeconds parsed from its string; for example 1000 minus 400 passes 600 to the
        // formatter.
        lb_time.text = Utils.LongTimeToString((long)(RotTime.GetCurrentTime() -new System.DateTime(1970, 1, 1)).TotalSeconds - long.Parse(battleLog.timeInSeconds), 2);
        // The ago suffix is added only when the formatter produced text, so an empty result stays
        // empty.
        if (lb_time.text != string.Empty) lb_time.text += " " + LocalizationText.AGO; 
        Utils.GetAvatar(battleLog.defenderAvatar, sp_avatar);
        lb_winlose.text = battleLog.win ? Localization.Get("WIN").ToUpper() : Localization.Get("LOSE").ToUpper();
        lb_arenaPoint.text = battleLog.attackerPostBattleArenaPoint.ToString();
        lb_defenderlevel.text = battleLog.defenderLevelAtBattleTime.ToString();
        // The adjustment is printed as stored, with a + or - chosen by the result and wrapped in
        // NGUI colour tags: a win with 15 shows green (+15), a loss with 15 shows red (-15).
        lb_arenaPointAdjustment.text = battleLog.win ? "[00FF01] (+" + battleLog.attackerArenaPointAdjustment.ToString() + ")[-]" : "[FF0000] (-" + battleLog.attackerArenaPointAdjustment.ToString() + ")[-]";
        lb_name.text = battleLog.defenderDisplayName;
        
    }
    private void Visit(GameObject o)
    {
        string[] listId = { battleLog.defenderDisplayName,battleLog.defenderId};
        // The callback travels with the popup request and, when invoked, opens the arena place
        // through GoToTakenPlaceManager.
        EventDelegate ed = new EventDelegate(delegate ()
        {
            Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.ARENA, null);
        });
        Service.Get<SignalManager>().showVisitUserConfirmPopupSignal.Dispatch(Purpose.SCENARIO_1,listId, ed);
    }
    private void GoHome(GameObject o)
    {
    }
}
