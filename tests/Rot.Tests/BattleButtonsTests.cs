/*
 * Builds a ButtonControllerView by hand, clicks its buttons, and checks two things: which actions
 * reach ManualInputSystem, and how the auto flags in GameStaticData change. The readonly fields
 * snapshot the shared world, the registered view and both auto flags when the test class is
 * created. Dispose puts them back, because every test in the "game" collection shares these
 * services. The test wires every view field while the root is inactive, activates it, and runs one
 * frame. It then swaps the mediator's systemCallback for a Recorder, so each forwarded action is
 * logged before ManualInputSystem gets it.
 */
using System;
using System.Collections.Generic;
using Artemis;
using Artemis.Manager;
using drataTo.Utils.Core;
using rot.main.mediator;
using rot.main.systems;
using rot.main.telvodexager;
using rot.main.view;
using rot.utils;
using UnityEngine;
using Xunit;

// The battle's skill and auto buttons: taps reach the mode's input system by button name, and the
// auto and auto-skill toggles keep each other consistent.
[Collection("game")]
public class BattleButtonsTests : IDisposable
{
    /// <summary>
    /// Read before the test replaces the world; Dispose restores this one, or unsets the entry when
    /// there was none.
    /// </summary>
    readonly EntityWorld savedWorld = Service.Get<EntityWorld>();
    readonly GameStaticData statics = Service.Get<GameStaticData>();
    readonly ButtonControllerView savedView = Service.Get<GameStaticData>().buttonControllerView;
    /// <summary>
    /// Both flags are restored in Dispose because the test forces them off and the clicks turn them
    /// on and off again.
    /// </summary>
    readonly bool savedAuto = Service.Get<GameStaticData>().IsAutoController, savedAutoSkill = Service.Get<GameStaticData>().IsAutoSkill;
    GameObject root;

    // Forwards to the manual input system after noting the action.
    class Recorder : ICallback
    {
        /// <summary>
        /// Kept in arrival order; the test compares the whole sequence, so an extra or missing
        /// action fails it.
        /// </summary>
        public readonly List<ActionType> actions = new List<ActionType>();
        public ICallback inner;
        /// <summary>
        /// The action is added before forwarding, so it is logged even if the inner system throws.
        /// </summary>
        public void Callback(ActionType action, params object[] cookie) { actions.Add(action); inner.Callback(action, cookie); }
    }

    public void Dispose()
    {
        UnityEngine.Object.Destroy(root);
        // Destroy only takes effect at the end of a frame, so a frame is run before the shared
        // services are restored.
        EngineLoop.RunFrame();
        if (savedWorld != null) Service.Set(savedWorld); else Service.Unset<EntityWorld>();
        statics.buttonControllerView = savedView;
        statics.IsAutoController = savedAuto;
        statics.IsAutoSkill = savedAutoSkill;
    }

    static T Child<T>(Transform parent, string name) where T : Component
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go.AddComponent<T>();
    }

    [Fact]
    public void SkillTapsPassUnlessAutoSkillLocksThemAndAutoSkillDragsAutoAlong()
    {
        EntityWorld world = new EntityWorld(false, true, false);
        ManualInputSystem manual = world.SystemManager.SetSystem(new ManualInputSystem(), GameLoopType.GAME_IN_PLAY);
        Service.Set(world);
        statics.IsAutoController = false;
        statics.IsAutoSkill = false;
        root = new GameObject("controller");
        // Kept inactive so the view's components do not start before container and the button
        // fields below are assigned.
        root.SetActive(false);
        root.transform.parent = GameObject.Find("MainBoostrap").transform;
        Transform container = Child<UIWidget>(root.transform, "buttons").transform;
        // Slot 1 is the button whose tap is expected to arrive as INPUT_MEMBER_1.
        Child<SkillButtonView>(Child<Transform>(container, "skill-2"), "button").slot = 1;
        ButtonControllerView view = root.AddComponent<ButtonControllerView>();
        view.container = container;
        view.atkBtn = Child<AttackButtonView>(root.transform, "attack");
        view.autoSkill = Child<AutoSkillButtonView>(root.transform, "autoSkill");
        view.autoAtk = Child<AutoButtonView>(root.transform, "auto");
        view.speedBtn = Child<PvpSpeedBtnView>(root.transform, "speed");
        view.autoRepeatButton = Child<rot.main.autoRepeat.IngameAutoRepeatButtonView>(root.transform, "repeat");
        root.SetActive(true);
        // The frame lets the activated components start; the ButtonControllerMediator read next is
        // found on root only after this.
        EngineLoop.RunFrame();
        Recorder input = new Recorder { inner = manual };
        root.GetComponent<ButtonControllerMediator>().systemCallback = input;
        GameObject skill = container.GetComponentInChildren<SkillButtonView>().gameObject;

        // First tap passes as INPUT_MEMBER_1. The auto-skill tap sends AUTO_SKILL and CLICK_AUTO
        // and sets both flags. The second skill tap is blocked while auto-skill is on. The auto
        // tap sends CLICK_AUTO and AUTO_SKILL and clears both flags.
        UICamera.Click(skill);
        UICamera.Click(view.autoSkill.gameObject);
        Assert.True(statics.IsAutoSkill);
        Assert.True(statics.IsAutoController);
        UICamera.Click(skill);
        UICamera.Click(view.autoAtk.gameObject);
        Assert.False(statics.IsAutoController);
        Assert.False(statics.IsAutoSkill);
        Assert.Equal(new[] { ActionType.INPUT_MEMBER_1, ActionType.AUTO_SKILL, ActionType.CLICK_AUTO, ActionType.CLICK_AUTO, ActionType.AUTO_SKILL }, input.actions);
        // Starting the view registers it in GameStaticData; the speed button is expected to stay
        // hidden in this mode.
        Assert.Same(view, statics.buttonControllerView);
        Assert.False(view.speedBtn.gameObject.activeSelf);
    }
}
