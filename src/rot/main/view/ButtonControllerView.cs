/*
 * Battle control panel that turns NGUI button clicks into ActionType values passed to the
 * mediator's callback. Awake stores the view in GameStaticData and runs Init. Init finds the skill
 * buttons and tweeners under the container, wires the click handlers and the attack button's press
 * event, and in PvP modes binds buttons to arena AI entities. Clicks are routed by the clicked
 * object's name. The auto and auto-skill buttons keep each other in step by also sending the other
 * click when the two flags disagree.
 */
namespace rot.main.view
{
    using UnityEngine;
    using rot.main.autoRepeat;
    using rot.main.telvodexager;
    using rot.main.ai;
    using rot.utils;
    using strange.extensions.mediation.impl;
    using drataTo.Utils.Core;

    using Artemis.Utils;
    
    public class ButtonControllerView : View
    {
        /// <summary>
        /// Object names matched in On_ButtonDown; skill buttons take their parent's name in
        /// InitButtons, while the auto buttons must already carry these names.
        /// </summary>
        private const string ATTACK = "attack";
        private const string SKILL_1 = "skill-1";
        private const string SKILL_2 = "skill-2";
        private const string SKILL_3 = "skill-3";
        private const string SKILL_4 = "skill-4";
        private const string SKILL_5 = "skill-5";
        private const string AUTO = "auto";
        private const string AUTO_SKILL = "autoSkill";
        private const string SKILL_HIRED = "skill-hired";

        #region Public Data
        public ICallback mediatorCallback;
        public AttackButtonView atkBtn;
        public AutoSkillButtonView autoSkill;
        public AutoButtonView autoAtk;
        public PvpSpeedBtnView speedBtn;
        public IngameAutoRepeatButtonView autoRepeatButton;
        public Transform container;
        #endregion

        #region Private Data
        private SkillButtonView leaderSkillBtn;
        private SkillButtonView[] skillView;
        private UITweener[] tweeners;
        #endregion

        #region Init
        private void Awake()
        {
            Service.Get<GameStaticData>().buttonControllerView = this;
            // Registers with its context when it wakes, as every view does, so its mediator has set the callback before a first click.
            Init();
            Utils.CheckAndLoadAllAtlasInObject(this.gameObject);
        }

        private void Init()
        {
            // Inactive skill buttons are included, so hidden slots still get handlers; tweeners
            // are gathered from active objects only.
            this.skillView = this.container.GetComponentsInChildren<SkillButtonView>(true);
            this.tweeners = this.container.GetComponentsInChildren<UITweener>();
            this.InitButtons(this.skillView);
            this.InitPvPEntities(this.skillView);
            this.SetEventToBtn(this.autoAtk.gameObject);
            this.SetEventToBtn(this.autoSkill.gameObject);
            this.InitPvpSpeedBtn();
            this.atkBtn.On_AtkBtnPress += HoldAttack;
            this.autoRepeatButton.UpdateData();

            // On devices not judged to be tablets, the panel shifts 40 units left and drops to 80%
            // opacity.
            if (!Tools.IsTablet()) {
                this.container.localPosition = new Vector3(-40f, 0f, 0f);
                this.container.GetComponent<UIWidget>().alpha = 0.8f;
            }
        }

        private void InitButtons(SkillButtonView[] skills)
        {
            for (int i = 0; i < skills.Length; i++)
            {
                // Renaming lets On_ButtonDown tell skill buttons apart by name, so the parent
                // objects must be named like the SKILL_ constants.
                skills[i].gameObject.name = skills[i].transform.parent.name;
                SetEventToBtn(skills[i].gameObject);
                // The button whose slot is 0 becomes the leader skill button; if several match,
                // the last one found wins.
                if (skills[i].slot == 0)
                    this.leaderSkillBtn = skills[i];
            }
        }

        private void InitPvPEntities(SkillButtonView[] skills)
        {
            if (Utils.IsPvpTypeMode())
            {
                // PvP modes start with the auto tweens played forward.
                TweenForAuto(true);
                var world = Service.Get<Artemis.EntityWorld>();
                var ais = world.GroupManager.GetEntities("a");
                for (int i = 0; i < ais.Count; i++)
                {
                    var arenaAi = ais[i].GetComponent<rot.main.ai.ArenaAIComponent>();
                    if (arenaAi != null)
                    {
                        // The AI component's index picks a button by its order under the
                        // container, and that button is tied to the entity's id; entities without
                        // the component are skipped.
                        skills[arenaAi.index].SetEntityID(ais[i].Id);
                    }
                }
            }
        }

        private void InitPvpSpeedBtn()
        {
            NGUITools.SetActive(speedBtn.gameObject, Utils.IsPvpTypeMode());
        }

        private void SetEventToBtn(GameObject o)
        {
            UIEventListener.Get(o).onClick += On_ButtonDown;
        }

        /// <summary>
        /// Names not listed are ignored; the attack case does nothing here because attacking runs
        /// through the press event wired to HoldAttack.
        /// </summary>
        private void On_ButtonDown(GameObject obj)
        {
            switch (obj.name)
            {
                case ATTACK:
                    break;
                case SKILL_1:
                    this.CallSkill(ActionType.INPUT_SKILL);
                    break;
                case SKILL_2:
                    this.CallSkill(ActionType.INPUT_MEMBER_1);
                    break;
                case SKILL_3:
                    this.CallSkill(ActionType.INPUT_MEMBER_2);
                    break;
                case SKILL_4:
                    this.CallSkill(ActionType.INPUT_MEMBER_3);
                    break;
                case SKILL_5:
                    this.CallSkill(ActionType.INPUT_MEMBER_4);
                    break;
                case SKILL_HIRED:
                    this.CallSkill(ActionType.INPUT_MEMBER_HIRED);
                    break;
                case AUTO:
                    this.TapAuto();
                    break;
                case AUTO_SKILL:
                    this.TapAutoSkill();
                    break;
            }
        }
        #endregion

        #region Attacking
        private void HoldAttack()
        {

            // Sends an attack input for every press event the attack button raises.
            this.mediatorCallback.Callback(ActionType.INPUT_ATTACK);
        }

        private void CallSkill(ActionType action)
        {
            // Skill inputs are dropped while the auto-skill button reports its lock.
            if (!this.autoSkill.IsLockAutoSkill())
                this.mediatorCallback.Callback(action);
        }

        #endregion

        #region Auto
        private void TapAuto()
        {
            // After the auto click is passed on, if auto control reads as off while auto skill
            // reads as on, the auto-skill click is sent too and the new auto-skill flag is
            // dispatched. This keeps auto skill from being left on alone.
            this.TriggerAuto();

            if (!Service.Get<GameStaticData>().IsAutoController && Service.Get<GameStaticData>().IsAutoSkill)
            {
                this.TriggerAutoSkill();
                Service.Get<SignalManager>().activateAutoSkillSignal.Dispatch(Service.Get<GameStaticData>().IsAutoSkill);
            }
        }

        private void TapAutoSkill()
        {
            // Mirror of TapAuto: if auto skill ends up on while auto control is off, the auto
            // click is sent as well and the auto flag is dispatched.
            this.TriggerAutoSkill();

            if (Service.Get<GameStaticData>().IsAutoSkill && !Service.Get<GameStaticData>().IsAutoController)
            {
                this.TriggerAuto();
                Service.Get<SignalManager>().activateAutoSignal.Dispatch(Service.Get<GameStaticData>().IsAutoController);
            }
        }

        private void TriggerAuto()
        {
            this.mediatorCallback.Callback(ActionType.CLICK_AUTO);
            this.TweenForAuto(Service.Get<GameStaticData>().IsAutoController);
        }

        private void TriggerAutoSkill()
        {
            this.mediatorCallback.Callback(ActionType.AUTO_SKILL);
        }

        /// <summary>
        /// Plays every tweener forward for true and backward for false.
        /// </summary>
        private void TweenForAuto(bool value)
        {
            for (int i = 0; i < this.tweeners.Length; i++)
            {
                this.tweeners[i].Play(value);
            }
        }

        public void OnActivateAuto(bool value)
        {
            // Chooses the tween direction from the flag in GameStaticData, not from the argument.
            this.TweenForAuto(Service.Get<GameStaticData>().IsAutoController);
        }

        public void OnActivateAutoSkill(bool value)
        {
        }
        #endregion

        #region Public function
        public void SetActiveSkillButton(bool active, int slot)
        {
            // slot indexes the buttons in the order they were found under the container, which is
            // separate from each button's slot field.
            NGUITools.SetActive(this.skillView[slot].gameObject, active);
        }

        public void SetActiveAllSkillButton(bool active)
        {
            for (int i = 0; i < skillView.Length; i++)
            {
                this.SetActiveSkillButton(active, i);
            }
        }

        public void SetActiveAttackButton(bool active)
        {
            NGUITools.SetActive(this.atkBtn.gameObject, active);
        }

        public void DisableAuto()
        {
            // Turns both auto modes off through their signals and hides both auto buttons,
            // changing only the buttons' own active flags.
            Service.Get<SignalManager>().activateAutoSignal.Dispatch(false);
            Service.Get<SignalManager>().activateAutoSkillSignal.Dispatch(false);
            NGUITools.SetActiveSelf(this.autoSkill.gameObject, false);
            NGUITools.SetActiveSelf(this.autoAtk.gameObject, false);
        }
        #endregion
    }
}
