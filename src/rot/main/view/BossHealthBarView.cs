/*
 * Boss health display built from stacked NGUI bars, a name label, an element icon, crowd-control
 * icons and a hit flash. Awake builds one bar per configured HP threshold plus one, and adds a
 * colour tween to every frame sprite. Activate must run next: it finds the entity tagged "b",
 * chooses how many bars that entity's max health needs, fills the labels and subscribes to the
 * static damage event. After that, ChangeHpBarValue spreads current health across the bars, AddCC
 * and RemoveCC keep the shown crowd-control list, and OnBeHit replays the flash whenever that
 * entity is damaged.
 */
namespace rot.main.view
{
    using rot.main.components;
    using rot.main.telvodexager;
    using rot.main.signals;
    using rot.main.systems;
    using strange.extensions.mediation.impl;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using global::utils.hudtext;
    using drataTo.Utils.Core;
    using Life = rot.main.components.HealthComponent;

    public class BossHealthBarView : LeaderHealthBarView
    {
        public UILabel bossName;
        public UILabel hpMultiLb;
        public UISprite iconElement;
        public GameObject highStyle;
        public GameObject lowStyle;
        public UITable ccContainer;
        public GameObject frameContainer;
        public GameObject barContainer;
        public Color beHitColor;

        /// <summary>
        /// Set by Activate; ChangeHpBarValue divides by it, so Activate has to run before any
        /// health update.
        /// </summary>
        private int numOfBars=0;
        private TweenColor[] tColor = null;
        private UITweener[] tBar = null;
        private BossCCView[] ccViews=null;
        /// <summary>
        /// Id of the tracked entity, -1 until Activate; damage and crowd-control events for any
        /// other id are ignored.
        /// </summary>
        private int bossID=-1;
        /// <summary>
        /// Crowd-control types in the order they were added; created in Activate, so AddCC and
        /// RemoveCC need Activate first.
        /// </summary>
        private List<Type> ccTypes;

        private void Awake()
        {
            this.ccViews = ccContainer.GetComponentsInChildren<BossCCView>(true);
            this.tBar = this.gameObject.GetComponents<UITweener>();
            this.SetupBars();
            this.SetupFlash();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            DamageCalculationSystem.On_EntityBeDealDamage -= OnBeHit;
        }

        public override void Activate()
        {
            base.Activate();

            Artemis.Entity iceBossEntity = Service.Get<Artemis.EntityWorld>().TagManager.GetEntity("b");
            this.bossID =  iceBossEntity.Id;
            HeroData data = iceBossEntity.GetComponent<CharacterMediatorComponent>().heroData;
			this.bossName.text = Utils.GetHeroFullName(data.HeroAdvanceStats);
			this.iconElement.spriteName = Utils.GetSupportSpriteName(data);
			this.iconElement.MakePixelPerfect();
            this.numOfBars = this.GetNumberOfBars(iceBossEntity.GetComponent<Life>().MaxHealth);
            this.ccTypes = new List<Type>();

            this.DisplayHpBar(this.numOfBars);
            this.DisplayHpMulti(this.numOfBars);
            this.DisplayStyle();
            this.UpdateCurrentCC();

            // Subscribes to a static event; any earlier handler is removed first, so repeated
            // Activate calls keep a single handler.
            DamageCalculationSystem.On_EntityBeDealDamage -= OnBeHit;
            DamageCalculationSystem.On_EntityBeDealDamage += OnBeHit;
        }

        /// <summary>
        /// Each bar holds an equal share of max health, and bar i shows what is left above i
        /// shares. With max 3000 over 3 bars and 1500 current, bars 0, 1 and 2 get 1.5, 0.5 and
        /// -0.5, which the sliders hold within 0 to 1 as full, half and empty, and the label reads
        /// X2.
        /// </summary>
        public override void ChangeHpBarValue(float curHp, float maxHp)
        {
            int numOfLiveBar = 0;
            float oneBarHp = maxHp / this.numOfBars ; 
            
            for (int i = 0; i < this.numOfBars; i++) {
                var valueInBar = curHp - oneBarHp * i;

                this.slider[i].value = valueInBar / oneBarHp;
                if (valueInBar > 0) {
                    numOfLiveBar++;
                }
            }

            this.DisplayHpMulti(numOfLiveBar);
        }

        /// <summary>
        /// The stored key is the type reported by the config entry, not the argument; it is added
        /// only once, and types with no config entry are ignored.
        /// </summary>
        public void AddCC(int id, Type type)
        {
            if (id != bossID)
                return;

            var info = ScriptableObjectData.hudConfig.GetCCData(type);
            if (info != null && !ccTypes.Contains(info.GetCCType()))
            {
                ccTypes.Add(info.GetCCType());
                this.UpdateCurrentCC();
            }
        }

        public void RemoveCC(int id, Type type)
        {
            if (id != bossID)
                return;

            var info = ScriptableObjectData.hudConfig.GetCCData(type);
            if (info != null && ccTypes.Contains(info.GetCCType()))
            {
                ccTypes.Remove(info.GetCCType());
                this.UpdateCurrentCC();
            }
        }

        /// <summary>
        /// Only hides bars at index count and above and never reactivates any; with 4 bars and
        /// count 2, bars 2 and 3 are hidden.
        /// </summary>
        private void DisplayHpBar(int count)
        {
            for (int i=0 ; i<this.slider.Length ; i++)
            {
                if (i + 1 > count)
                    NGUITools.SetActive(this.slider[i].gameObject, false);
            }
        }

        private void DisplayHpMulti(int count)
        {
            // When a single bar or none remains, no multiplier is shown.
            if (count > 1)
            {
                this.hpMultiLb.text = "X" + count;
            }
            else
            {
                this.hpMultiLb.text = string.Empty;
            }
        }

        private void DisplayStyle()
        {
            bool isHit = IsHighStyle();

            NGUITools.SetActive(this.highStyle, isHit);
            NGUITools.SetActive(this.lowStyle, !isHit);
        } 

        /// <summary>
        /// Every mode except dungeon uses the high style; in dungeons only ids that are multiples
        /// of 12 do, so dungeon 24 is high and dungeon 13 is low.
        /// </summary>
        private bool IsHighStyle()
        {
            if (Service.Get<GameModeData>().CurrentMode != GameMode.DUNGEON)
                return true;
            else
            {
                var dungeonData = Service.Get<DungeonData>();
                if (dungeonData.CurrentDungeon.id % 12 == 0)
                   return true;
                return false;
            }
        }

        /// <summary>
        /// Fills the crowd-control views in list order and hides the rest; types beyond the number
        /// of views stay in the list but are not shown.
        /// </summary>
        private void UpdateCurrentCC()
        {
            for (int i = 0; i < ccViews.Length; i++)
            {
                if (i < ccTypes.Count)
                {
                    var info = ScriptableObjectData.hudConfig.GetCCData(ccTypes[i]);
                    if (info != null)
                        ccViews[i].Show(info);
                    else
                        ccViews[i].Hide();
                }
                else
                    ccViews[i].Hide();
            }

            this.ccContainer.Reposition();
        }

        /// <summary>
        /// Replaces the inherited slider array. Bar i gets sprite fg-hp-boss-(i+1) and depth
        /// 2(i+1), so each later bar, which empties first, draws over the earlier ones.
        /// </summary>
        private void SetupBars()
        {
            this.slider = new UISlider[ScriptableObjectData.hpDisplayConfig.hpThreshold.Length + 1];

            var prefab = Resources.Load<GameObject>("GUIPrefabs/Ingame/bossHpSingleBar");
            for (int i = 0; i < this.slider.Length; i++) { 
                var obj = NGUITools.AddChild(this.barContainer, prefab);
                this.slider[i] = obj.GetComponent<UISlider>();
                var fg = this.slider[i].foregroundWidget.GetComponent<UISprite>();
                fg.spriteName = "fg-hp-boss-" + (i+1).ToString();
                fg.depth = (i+1) * 2;
            }    
        }

        /// <summary>
        /// One colour tween per frame sprite, inactive ones included, running from white to
        /// beHitColor with the configured curve and duration. Each tween starts disabled and
        /// follows the game's time scale.
        /// </summary>
        private void SetupFlash()
        {
            var info = ScriptableObjectData.hudConfig.GetFlashInfo();
            var widgets = this.frameContainer.GetComponentsInChildren<UISprite>(true);

            this.tColor = new TweenColor[widgets.Length];
            for (int i = 0; i < widgets.Length; i++)
            {
                var tc = widgets[i].gameObject.AddComponent<TweenColor>();
                tc.from = Color.white;
                tc.to = this.beHitColor;
                tc.animationCurve = info.curve;
                tc.duration = info.duration;
                tc.ignoreTimeScale = false;
                tc.enabled = false;

                this.tColor[i] = tc;
            }
        }

        private void OnBeHit(int id, float damage)
        {
            if (id == this.bossID)
            {
                for (int i=0 ; i < this.tColor.Length ; i++)
                {
                    if (!this.tColor[i].gameObject.activeSelf)
                        continue;
                    
                    this.tColor[i].ResetToBeginning();
                    this.tColor[i].PlayForward();
                }

                // The tweeners on this object also restart from the beginning on every hit.
                for (int i=0 ; i < this.tBar.Length ; i++)
                {
                    this.tBar[i].ResetToBeginning();
                    this.tBar[i].PlayForward();
                }
            }
        }

        /// <summary>
        /// Returns two plus the index of the last threshold that max health exceeds, or 1 if it
        /// exceeds none. With thresholds 1000 and 5000, a max of 500 gives 1, 3000 gives 2 and 6000
        /// gives 3. The cap keeps the result within the number of bars.
        /// </summary>
        private int GetNumberOfBars(float maxHP)
        {
            int result = 1;
            int[] thresholdList = ScriptableObjectData.hpDisplayConfig.hpThreshold;
            for (int i=0 ; i < thresholdList.Length ; i++)
            {
                if (maxHP > thresholdList[i])
                    result = i + 2;
            }
            if (result > this.slider.Length)
                result = this.slider.Length;

            return result;
        }
    }
}
