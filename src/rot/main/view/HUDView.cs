/*
 * Per-character floating HUD. Initialization takes a damage text, an effect text and, unless the
 * bar type is NONE, a small or medium health bar from the object pool under this object, then
 * hides them. ChangeHp and NotifyEffect show the pieces again and start a five-second countdown,
 * which Update runs down to hide them. Each hit, miss, immunity or heal gets its text style from
 * the HUD config. Remove hands every pooled piece back, so Initialization must run again before
 * reuse, because visibility changes touch both text objects without a null check.
 */
namespace rot.main.view
{
    using rot.main.ai;
    using rot.utils;
    using UnityEngine;
    using global::utils.hudtext;

    public class HUDView : MonoBehaviour
    {
        #region Constants
        /// <summary>
        /// Seconds the HUD stays shown after it was made visible; hits that arrive while it is
        /// already shown do not restart the countdown.
        /// </summary>
        private const float VISIBLE_TIME = 5f;
        /// <summary>
        /// Parts of the health bar sprite name built by SetHpColor; for example, a medium enemy bar
        /// gets "fg-hp-enemy-mid".
        /// </summary>
        private const string FG_PREFIX = "fg-hp-";
        private const string ALLY = "ally";
        private const string ENEMY = "enemy";
        private const string POSTFIX_SMALL = "-small";
        private const string POSTFIX_MID = "-mid";
        #endregion

        #region Private Data
        private HUDText damageText;
        private HUDText effectText;
        private UIProgressBar healthBarSlider;
        private bool isAlly;
        /// <summary>
        /// Cleared by SetActive(false); while it is false, ChangeHp and NotifyEffect return at
        /// once.
        /// </summary>
        private bool isEnable;
        private bool isVisible;
        /// <summary>
        /// When false, Update skips both countdowns, so the HUD keeps its state until shown or
        /// hidden from outside.
        /// </summary>
        private bool isUpdateVisible;
        private float visibleTime;
        private float damageTakenVisibleTime;
        private bool enterAction = false;
        private HpBarType hpBarType = HpBarType.NONE;
        #endregion

        #region Main
        public void Initialization(HeroData data, float maxHealth, float curHealth, HpBarType hpBarType, bool isAlly, bool isUpdateVisible)
        {
            this.isEnable = true;
            this.isAlly = isAlly;
            this.isUpdateVisible = isUpdateVisible;
            this.hpBarType = hpBarType;

            //_______ Damage Text ___________
            var damageObj = ObjectPool.Spawn(MonoSingleton<HUDConfigInScene>.instance.SpawnDamagePrefab, this.gameObject.transform);
            damageObj.transform.localScale = Vector3.one;
            this.damageText = damageObj.GetComponent<HUDText>();

            //_______ Effect Text ___________
            var effectObj = ObjectPool.Spawn(MonoSingleton<HUDConfigInScene>.instance.SpawnEffectPrefab, this.gameObject.transform);
            effectObj.transform.localScale = Vector3.one;
            this.effectText = effectObj.GetComponent<HUDText>();

            //_______ HP bar _________________
            if (hpBarType != HpBarType.NONE)
            {
                GameObject progressBarObj;
                // Any bar type other than NONE and MEDIUM gets the small prefab.
                if (hpBarType == HpBarType.MEDIUM)
                {
                    progressBarObj = ObjectPool.Spawn(MonoSingleton<HUDConfigInScene>.instance.MediumHpBarPrefab, this.gameObject.transform);
                }
                else
                {
                    progressBarObj = ObjectPool.Spawn(MonoSingleton<HUDConfigInScene>.instance.SmallHpBarPrefab, this.gameObject.transform);
                }
                progressBarObj.transform.localScale = Vector3.one;
                this.healthBarSlider = progressBarObj.GetComponent<UIProgressBar>();
                this.healthBarSlider.value = curHealth / maxHealth;
                this.SetHpColor();

                //_______ Display icon ________________
                progressBarObj.GetComponentsInChildren<ElementIconView>(true)[0].ShowElement(data);
            }

            this.SetVisible(false);
        }

        public void ForceUpdateHpBar(float percent)
        { 
            if (this.healthBarSlider != null)
            {
                this.healthBarSlider.value = percent;
            }
        }

        public void ForceSetupUpdateVisible(bool value)
        {
            this.isUpdateVisible = value;
        }

        private void Update()
        {
            if (!this.isUpdateVisible)
                return;
            
            // Each countdown runs only while positive, so its hide step fires once, when the value
            // crosses zero.
            if (this.visibleTime > 0)
            {
                this.visibleTime -= Time.deltaTime;
                if (this.visibleTime <= 0) this.SetVisible(false);
            }

            if (this.damageTakenVisibleTime > 0)
            {
                this.damageTakenVisibleTime -= Time.deltaTime;
                if (this.damageTakenVisibleTime <= 0)
                    this.SetDisplayDamageTakenBar(false);
            }
        }

        /// <summary>
        /// Picks the style in priority order: a positive amount is a heal; then any element gives
        /// its element style, with shock as the fallback for unlisted elements; then an ally hit;
        /// then an enemy hit.
        /// </summary>
        private void NotifyDamage(ChangeHpParameter param)
        {
            HUDTextInfo info;

            // Heal
            if (param.healthChangeAmount > 0)
                info = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.HEAL);

            // Take damage from elements
            else if (param.element != ElementType.None)
            {
                switch (param.element)
                {
                    case ElementType.BurnElement: info = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.BURN_DMG); break;
                    case ElementType.FreezeElement: info = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.FREEZE_DMG); break;
                    case ElementType.PoisonElement: info = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.POISON_DMG); break;
                    case ElementType.ShockElement:
                    default:
                        info = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.SHOCK_DMG);
                        break;
                }
            }

            // Ally takes damage
            else if (this.isAlly)
                info = ScriptableObjectData.hudConfig.GetHUDTextInfo(Mathf.Approximately(param.healthChangeAmount, 0) || param.elementCounter == HUDTextType.WEAKER_DMG ? HUDTextType.NEUTRAL_DMG : HUDTextType.WEAK_DMG);

            // Enemy take damage
            else
            {
                // Enemy hits use the critical style first, and otherwise the style named by the
                // element counter itself.
                if (param.isCritical)
                {
                    info = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.CRIT_DMG);
                }
                else
                {
                    info = ScriptableObjectData.hudConfig.GetHUDTextInfo(param.elementCounter);
                }
            }

            damageText.Add(param.healthChangeAmount, info);
        }

        private void NotifyMiss()
        {
            var info = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.DODGE);
            this.damageText.Add(LocalizationText.DODGE, info);
        }

        private void NotifyImmu()
        {
            var info = ScriptableObjectData.hudConfig.GetHUDTextInfo(HUDTextType.IMMU_DMG);
            this.effectText.Add(LocalizationText.IMMU_DMG, info);
        }

        public void NotifyEffect(string effect, HUDTextInfo hudInfo)
        {
            if (!this.isEnable)
                return;

            if (!this.isVisible)
            {
                this.SetVisible(true);
                this.visibleTime = VISIBLE_TIME;
            }

            this.effectText.Add(effect, hudInfo);
        }

        public void ChangeHp(ChangeHpParameter param)
        {
            if (!this.isEnable)
                return; 

            if (!this.isVisible)
            {
                this.SetVisible(true);
                this.visibleTime = VISIBLE_TIME;
            }
            // Truncates toward zero before every check below, so a hit of -12.7 shows as -12 and a
            // change of 0.6 becomes 0, which no longer counts as a heal.
            param.healthChangeAmount = (int)param.healthChangeAmount;

            //_______ Display hit text _______________
            if (param.isImmu && param.healthChangeAmount <= 0)
                this.NotifyImmu();
            else if (param.isDodge)
                this.NotifyMiss();
            else
                this.NotifyDamage(param);

            //_______ Update Hp bar __________________
            if (this.healthBarSlider != null)
                this.healthBarSlider.value = param.curHp / param.maxHp;
        }

        public void ChangeHp(float curHp, float maxHp)
        {
            if (this.healthBarSlider != null)
                this.healthBarSlider.value = curHp / maxHp;
        }

        /// <summary>
        /// The percent is not read; the call only starts a half-second countdown, after which
        /// Update calls SetDisplayDamageTakenBar(false).
        /// </summary>
        public void ChangeDamageTaken(float percent)
        {
            this.SetDisplayDamageTakenBar(true);
            this.damageTakenVisibleTime = 0.5f;
        }

        public void SetActive(bool active)
        {
            // Deactivating also blocks ChangeHp and NotifyEffect through isEnable.
            this.gameObject.SetActive(active);
            this.isEnable = active;
        }

        public void SetIsAlly(bool value)
        {
            // Switching side rebuilds the bar sprite name, so the bar shows the other side's
            // colour.
            this.isAlly = value;
            this.SetHpColor();
        }

        public void SetDisplayHpBar(bool value)
        {
            if (this.healthBarSlider != null)
            {
                this.healthBarSlider.gameObject.SetActive(value);
            }
        }

        public void HideTextEffect()
        {
            // Only the effect text is hidden; the next SetVisible(true) turns it back on.
            this.effectText.gameObject.SetActive(false);
        }

        private void SetHpColor()
        {
            // Does nothing without a bar; a bar type other than SMALL or MEDIUM gets no size
            // suffix, and the foreground widget must be a UISprite for the cast.
            if (this.healthBarSlider != null)
            {
                string hpSprite = FG_PREFIX;
                if (!this.isAlly)
                    hpSprite += ENEMY;
                else
                    hpSprite += ALLY;
                if (this.hpBarType == HpBarType.SMALL)
                    hpSprite += POSTFIX_SMALL;
                else if (this.hpBarType == HpBarType.MEDIUM)
                    hpSprite += POSTFIX_MID;
                ((UISprite)this.healthBarSlider.foregroundWidget).spriteName = hpSprite;
            }
        }

        public void Remove()
        {
            // Hands the bar, both texts and finally this object back to the pool with the HUD root
            // as parent, clearing each reference along the way.
            this.isVisible = false;
            var parent = MonoSingleton<HUDConfigInScene>.instance.HUDRoot;

            //_______ HP bar ________________
            if (this.healthBarSlider != null)
                ObjectPool.Recycle(this.healthBarSlider.gameObject, parent);
            this.healthBarSlider = null;

            //_______ Text effect ___________
            ObjectPool.Recycle(this.effectText.gameObject, parent);
            this.effectText = null;

            //_______ Damage text ___________
            ObjectPool.Recycle(this.damageText.gameObject, parent);
            this.damageText = null;
            ObjectPool.Recycle(this.gameObject, parent);
        }

        private void SetVisible(bool val)
        {
            // Shows or hides the bar and both texts together, so both text objects must have been
            // set by Initialization.
            this.isVisible = val;
            if (this.healthBarSlider != null)
            {
                this.healthBarSlider.gameObject.SetActive(val);
            }
            this.effectText.gameObject.SetActive(val);
            this.damageText.gameObject.SetActive(val);
        }

        public void SetDisplayDamageTakenBar(bool val)
        {
            if (!this.enterAction)
                return;
        }

        public void NotifyEnterAction(ActionName actionName)
        {
            this.enterAction = true;
        }

        public void NotifyExitAction()
        {
            this.HideNotifyActionEffect();
        }

        public void NotifyCooldown(float cooldown)
        {
        }

        public void HideNotifyActionEffect()
        {
        }
        #endregion
    }
}
