/*
 * Shows an arena opponent's profile: name, level, avatar, rank, win count, team power and hero
 * cards. Show stores the opponent and calls ShowData. ShowData loads the opponent's heroes, slots,
 * skill order and formation into the reused teamTelvoDexager and computes power from it. It then
 * lays out one card per hero.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.main.telvodexager;
using System.Linq;
using System;
using System.Diagnostics.CodeAnalysis;
using rot.main.signals;
using rot.main.view;

public class ArenaUserInfoPopup : BasePopup
{
    public UILabel lb_name;
    public UILabel lb_level;
    public UILabel lb_rank;
    public UILabel lb_wins;
    public UILabel lb_power;
    public UILabel lb_uild;
    public UITexture avatar;
    public UITable cardTable;

    public GameObject btn_close;
    private ArenaCardView[] arenaCardViews;
    private ArenaOpponentData arenaOpponentData;
    /// <summary>
    /// Reused across Show calls; each ShowData replaces its team through ChangeTeam.
    /// </summary>
    private TeamWithFormationBuffTelvoDexager teamTelvoDexager = new TeamWithFormationBuffTelvoDexager();

    protected override void Awake()
    {
        base.Awake();
        // Passing true also collects card views that are currently inactive, so hidden cards can
        // be shown again later.
        arenaCardViews = cardTable.gameObject.GetComponentsInChildren<ArenaCardView>(true);
        UIEventListener.Get(btn_close).onClick += Hide;
    }

    public void Show(ArenaOpponentData arenaOpponentData)
    {
        NGUITools.SetActive(gameObject, true);
        this.arenaOpponentData = arenaOpponentData;
        ShowData();
    }

    private void ShowData()
    {
        lb_name.text = arenaOpponentData.name;
        lb_level.text = arenaOpponentData.level.ToString();
        Utils.GetAvatar(arenaOpponentData.avatar, avatar);
        teamTelvoDexager.ChangeTeam(arenaOpponentData.GetListHeroDatas(),
            arenaOpponentData.GetListSlotHaveHero(),
            arenaOpponentData.GetSKillOrders(),
            arenaOpponentData.GetFormationId(),
            arenaOpponentData.GetFormationEnhanceLv()
            );
        lb_rank.text = arenaOpponentData.rank.ToString();
        lb_wins.text = arenaOpponentData.winCount.ToString();
        // Power must be read after ChangeTeam, since it is computed from the team just loaded.
        int power = Utils.GetTeamPower(teamTelvoDexager);
        lb_power.text = power.ToString();
        lb_uild.text =  LocalizationText.NOT_IN_ANY_GUILD;
        CardView();
    }

    private void CardView()
    {
        List<HeroData> heroDatas = arenaOpponentData.GetListHeroDatas();
        // Card slots beyond the hero count are hidden, and heroes beyond the card count are not
        // shown; with 6 cards and 4 heroes, cards 0-3 show heroes and 4-5 are hidden.
        for(int i = 0; i < arenaCardViews.Length; i ++)
        {
            if(i < heroDatas.Count)
            {
                arenaCardViews[i].Show(heroDatas[i]);
                continue;
            }
            arenaCardViews[i].Hide();
        }

        // Repositioning after the show and hide calls lets the table lay out the updated set of
        // cards.
        cardTable.Reposition();
    }
    private void Hide(GameObject o)
    {
        Hide();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }
}
