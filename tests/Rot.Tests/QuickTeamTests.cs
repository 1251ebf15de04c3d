/*
 * Drives the quick team signals against the shared UserTeam and the cached popups, then undoes
 * each change before its asserts. The tests assume hero 1 starts in slot 0 of SCENARIO_1 and is
 * absent from SCENARIO_2. Any test that moves the hero puts it back in that place. Errors collects
 * the error popups raised by an action. Add and Dismiss build the signal payloads.
 */
using System;
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.main.signals;
using rot.main.telvodexager;
using UnityEngine;
using Xunit;

// Quick team edits: putting a hero in a slot (and the rule that refuses one already there),
// taking it out of one team or of all.
[Collection("game")]
public class QuickTeamTests
{
    /// <summary>
    /// Delegates to the signal lookup that GuildAccountRequestTests exposes.
    /// </summary>
    static T Signal<T>()
    {
        return GuildAccountRequestTests.Signal<T>();
    }

    /// <summary>
    /// Listens only while act runs, plus one engine frame, so a popup raised during that frame is
    /// caught. The listener is removed afterwards, so later tests do not add to this list.
    /// </summary>
    static List<ErrorPopupParameter> Errors(Action act)
    {
        List<ErrorPopupParameter> popups = new List<ErrorPopupParameter>();
        Action<ErrorPopupParameter> onPopup = p => popups.Add(p);
        Service.Get<SignalManager>().showErrorPopupSignal.AddListener(onPopup);
        act();
        EngineLoop.RunFrame();
        Service.Get<SignalManager>().showErrorPopupSignal.RemoveListener(onPopup);
        return popups;
    }

    static SendHeroAddObject Add(Purpose team, int slot, int hero)
    {
        SendHeroAddObject add = new SendHeroAddObject();
        add.teamToAdd = team;
        add.positionToAdd = slot;
        add.collectedHeroId = hero;
        return add;
    }

    static SendHeroDismissObject Dismiss(Purpose team, int hero)
    {
        SendHeroDismissObject dismiss = new SendHeroDismissObject();
        dismiss.teamToDismiss = team;
        dismiss.collectedHeroId = hero;
        return dismiss;
    }

    [Fact]
    public void AHeroIsPutInTheSlotAndTheMaskHidden()
    {
        UserTeam teams = Service.Get<UserTeam>();
        int hidden = 0;
        Action onHide = () => hidden++;
        Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.AddListener(onHide);
        // Hero 1 goes into slot 3 of SCENARIO_2. The hide signal counts how many times the modify
        // mask was closed.
        List<ErrorPopupParameter> errors = Errors(() => Signal<QuickHeroAddToTeamSignal>().Dispatch(Add(Purpose.SCENARIO_2, 3, 1)));
        Service.Get<SignalManager>().hideTeamMofifyMaskPopupSignal.RemoveListener(onHide);
        int slot = teams.GetSlotInTeam(Purpose.SCENARIO_2, 1);
        // Takes the hero out again before the asserts, so SCENARIO_2 is left empty of hero 1 even
        // if an assert fails.
        teams.DismissHeroInTeam(Purpose.SCENARIO_2, 1);
        Assert.Empty(errors);
        Assert.Equal(3, slot);
        Assert.Equal(1, hidden);
    }

    [Fact]
    public void AHeroAlreadyInTheTeamIsRefused()
    {
        UserTeam teams = Service.Get<UserTeam>();
        List<ErrorPopupParameter> errors = Errors(() => Signal<QuickHeroAddToTeamSignal>().Dispatch(Add(Purpose.SCENARIO_1, 2, 1)));
        // The refusal text is the localized name of SAME_HERO_ID_EXISTED_IN_TEAM. Exactly one
        // popup is expected.
        Assert.Equal(Localization.Get(StatusCode.SAME_HERO_ID_EXISTED_IN_TEAM.ToString()), Assert.Single(errors).content);
        // Hero 1 stays in slot 0 and slot 2 does not receive it, so the refused add changed
        // nothing.
        Assert.Equal(0, teams.GetSlotInTeam(Purpose.SCENARIO_1, 1));
        Assert.NotEqual(1, teams.GetHeroCollectIdInSlot(Purpose.SCENARIO_1, 2));
    }

    [Fact]
    public void DismissingFromOneTeamKeepsTheHeroInTheOthersAndAllTakesItFromEvery()
    {
        UserTeam teams = Service.Get<UserTeam>();
        teams.AddHeroToTeam(Purpose.SCENARIO_2, 0, 1);
        Signal<QuickHeroDismissSignal>().Dispatch(Dismiss(Purpose.SCENARIO_2, 1));
        // The flags are read before anything is restored, because the team is rebuilt below before
        // asserting.
        bool inFirstAfterOne = teams.InTeam(Purpose.SCENARIO_1, 1);
        bool inSecondAfterOne = teams.InTeam(Purpose.SCENARIO_2, 1);
        teams.AddHeroToTeam(Purpose.SCENARIO_2, 0, 1);
        // Purpose.ALL takes the hero out of every team, including SCENARIO_1.
        Signal<QuickHeroDismissSignal>().Dispatch(Dismiss(Purpose.ALL, 1));
        bool inFirstAfterAll = teams.InTeam(Purpose.SCENARIO_1, 1);
        bool inSecondAfterAll = teams.InTeam(Purpose.SCENARIO_2, 1);
        // Puts hero 1 back in slot 0 of SCENARIO_1, the starting place the other tests expect.
        teams.AddHeroToTeam(Purpose.SCENARIO_1, 0, 1);
        Assert.True(inFirstAfterOne);
        Assert.False(inSecondAfterOne);
        Assert.False(inFirstAfterAll);
        Assert.False(inSecondAfterAll);
    }

    [Fact]
    public void TheModifyMaskOpensAndAnAddedHeroOrATapHidesIt()
    {
        UserTeam teams = Service.Get<UserTeam>();
        Service.Get<SignalManager>().showTeamModifyMaskPopupSignal.Dispatch();
        EngineLoop.RunFrame();
        // cachePopups is keyed by popup type. The same object is read after each step.
        GameObject mask = Service.Get<GameStaticData>().cachePopups[typeof(ModifyTeamMaskPopup)];
        bool shown = NGUITools.GetActive(mask);
        Signal<QuickHeroAddToTeamSignal>().Dispatch(Add(Purpose.SCENARIO_2, 1, 1));
        EngineLoop.RunFrame();
        // Undoes the add from the line above, so later tests see SCENARIO_2 without hero 1.
        teams.DismissHeroInTeam(Purpose.SCENARIO_2, 1);
        bool afterAdd = NGUITools.GetActive(mask);
        Service.Get<SignalManager>().showTeamModifyMaskPopupSignal.Dispatch();
        EngineLoop.RunFrame();
        // The mask is reopened first, so this tap is what hides it.
        UICamera.Click(mask);
        EngineLoop.RunFrame();
        Assert.True(shown);
        Assert.False(afterAdd);
        Assert.False(NGUITools.GetActive(mask));
    }

    [Fact]
    public void TheCaveFormationReopensWithTheSharedParameter()
    {
        GameStaticData statics = Service.Get<GameStaticData>();
        ShowTeamFormationParameter kept = statics.showTeamFormationParameter;
        // Only the instance identity matters here. Assert.Same proves that the reshow passes on
        // the stored parameter itself.
        ShowTeamFormationParameter shared = new ShowTeamFormationParameter(Purpose.SCENARIO_1, TeamFormationType.ARENA, null, false, null, null);
        statics.showTeamFormationParameter = shared;
        List<ShowTeamFormationParameter> shown = new List<ShowTeamFormationParameter>();
        Action<ShowTeamFormationParameter> onShow = p => shown.Add(p);
        Service.Get<SignalManager>().showCaveTeamFormationPopupSignal.AddListener(onShow);
        Signal<ReShowCaveTeamFormationPopupSignal>().Dispatch();
        Service.Get<SignalManager>().showCaveTeamFormationPopupSignal.RemoveListener(onShow);
        statics.showTeamFormationParameter = kept;
        Assert.Same(shared, Assert.Single(shown));
    }

    [Fact]
    public void APickedScrollBecomesTheCombineScroll()
    {
        HeroCombineManager combine = Service.Get<HeroCombineManager>();
        int kept = combine.GetCombineScroll();
        Signal<SelectCombineScrollSignal>().Dispatch(12);
        int picked = combine.GetCombineScroll();
        // Restores the scroll that was picked before, so the shared manager is unchanged.
        combine.SetCombineScroll(kept);
        Assert.Equal(12, picked);
    }
}
