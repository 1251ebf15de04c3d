/*
 * Top resource bar that shows gold, gems, clover, points, guild coin and one key counter, with buy
 * buttons and an optional back button. Awake subscribes to UserData for several update types; any
 * notification reloads every label. Update polls UpdateKey each frame so the key restore timer
 * keeps counting. Show picks the left corner (title, player or guild), anchors the resource table
 * beside it, stores the back delegate and chooses which resource slots are visible. Table layout
 * is redone at end of frame through Wait, after activation changes have settled.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using rot.main.guild;
using rot.main.config;

namespace rot.main.view
{
    /// <summary>
    /// Implementing Observer&lt;UserData&gt; lets UserData call UpdateObserver for the subscribed
    /// types.
    /// </summary>
    public class UserResourcesView : strange.extensions.mediation.impl.View, Observer<UserData>
    {
        #region Variable
        private EventDelegate back;

        public GameObject btn_back;
        public GameObject bg_resources;
        public GameObject bg_resources2;

        public UILabel gemLb;
        public UILabel goldLb;
        public UILabel cloverLb;
        public UILabel keyLb;
        public UILabel gpLb;
        public UILabel cpLb;
        public UILabel dpLb;
        public UILabel gcLb;

        public UISprite keySprite;

        public UILabel tittle;

        public UILabel lb_timeRecovery;

        public GameObject anchor_right_target;
        public UIWidget tittleContainer;
        public UITable table;

        public GameObject btn_buyKey;
        public GameObject btn_buyGold;
        public GameObject btn_guyGem;
        public GameObject btn_keyInfo;

        private PlayerDataView playerDataView;
		private ExtendPanelView extendPanelView;
        private GuildDataView guildDataView;

        /// <summary>
        /// Slots to display. Copied into types in Awake, then replaced by Show and
        /// UpdateResourcesObserver.
        /// </summary>
        public UpdateType[] resources;
        /// <summary>
        /// Read by CheckShowTittleOrPlayerData, so it must be set before that call.
        /// </summary>
        UserResourcesLeftCornerType leftCornerType;

        /// <summary>
        /// Used by UpdateKey to choose which key to display; starts empty when resources is null.
        /// </summary>
        List<UpdateType> types = new List<UpdateType>();

        #endregion

        #region MonoBehaviour

        private void Awake()
        {
			extendPanelView = GetComponentInChildren<ExtendPanelView> ();
            playerDataView = GetComponentInChildren<PlayerDataView>();
            guildDataView = GetComponentInChildren<GuildDataView>();

            // The enum's hash code is used as the int subscription id for each watched resource.
            Service.Get<UserData>().AddObserver(this, UpdateType.GOLD.GetHashCode());
            Service.Get<UserData>().AddObserver(this, UpdateType.GEM.GetHashCode());
            Service.Get<UserData>().AddObserver(this, UpdateType.DUNGEON_KEY.GetHashCode());
            Service.Get<UserData>().AddObserver(this, UpdateType.TOWER_KEY.GetHashCode());
            Service.Get<UserData>().AddObserver(this, UpdateType.PVP_KEY.GetHashCode());
            Service.Get<UserData>().AddObserver(this, UpdateType.SECOND_ARENA_KEY.GetHashCode());
            Service.Get<UserData>().AddObserver(this, UpdateType.CLOVER.GetHashCode());
            Service.Get<UserData>().AddObserver(this, UpdateType.GP.GetHashCode());
            Service.Get<UserData>().AddObserver(this, UpdateType.CP.GetHashCode());
            Service.Get<UserData>().AddObserver(this, UpdateType.GC.GetHashCode());

            // The back button is optional; the buy buttons below are expected to be assigned.
            if (btn_back != null)
            {
                UIEventListener.Get(btn_back).onClick += Back;
            }

            // Plain assignment replaces any click handler already on this listener, while the next
            // two lines add to theirs.
            UIEventListener.Get(btn_buyKey).onClick = BuyKey;
            UIEventListener.Get(btn_buyGold).onClick += BuyGold;
            UIEventListener.Get(btn_guyGem).onClick += BuyGem;

            if (resources != null)
            {
                // Copies the inspector list. CheckAndDestroyResrouces clears and refills this same
                // list.
                types = new List<UpdateType>(resources);
            }
        }

        private void OnDestroy()
        {
            // Unsubscribing stops UserData from notifying a destroyed view.
            Service.Get<UserData>().RemoveObserver(this);
        }

        #endregion

        public void Init()
        {
            UpdateResources();
        }

        public void DisableResourcesBg()
        {
            NGUITools.SetActiveSelf(bg_resources.gameObject, false);
            NGUITools.SetActiveSelf(bg_resources2.gameObject, false);
        }

        public void UserResoucesBg2()
        {
            NGUITools.SetActiveSelf(bg_resources.gameObject, false);
            NGUITools.SetActiveSelf(bg_resources2.gameObject, true);
        }

        /// <summary>
        /// Labels refresh on every enable, and the table is repositioned one frame later.
        /// </summary>
        void OnEnable()
        {
            UpdateResources();
            StartCoroutine(Wait());
        }

        /// <summary>
        /// Pins the resource table's parent widget 5 px to the right of leftTarget's right edge
        /// (relative 1) and 5 px left of anchor_right_target's left edge (relative 0). Its top and
        /// bottom, and the right panel's top, follow leftTarget's top. The table is then laid out
        /// again.
        /// </summary>
        private void SetTableAnchor(GameObject leftTarget)
        {
            var panelLeft = table.transform.parent.GetComponent<UIWidget>();

            panelLeft.leftAnchor.target = leftTarget.transform;
            panelLeft.leftAnchor.relative = 1f;
            panelLeft.leftAnchor.absolute = 5;

            panelLeft.rightAnchor.target = anchor_right_target.transform;
            panelLeft.rightAnchor.relative = 0f;
            panelLeft.rightAnchor.absolute = -5;

            panelLeft.topAnchor.target = leftTarget.transform;
            panelLeft.topAnchor.relative = 1f;
            panelLeft.topAnchor.absolute = -28;

            panelLeft.bottomAnchor.target = leftTarget.transform;
            panelLeft.bottomAnchor.relative = 1f;
            panelLeft.bottomAnchor.absolute = 0;

            var panelRight = anchor_right_target.transform.parent.GetComponent<UIWidget>();

            panelRight.topAnchor.target = leftTarget.transform;
            panelRight.topAnchor.relative = 1f;
            panelRight.topAnchor.absolute = 0;

            table.Reposition();
        }

        /// <summary>
        /// The key slot is hidden first and re-shown only if a key type is listed. leftCornerType
        /// is stored before CheckShowTittleOrPlayerData because that method reads the field.
        /// </summary>
        public void Show(UserResourcesLeftCornerType leftCornerType, string tittle, UpdateType[] resources, EventDelegate back)
        {
            SetActiveKeyParent(false);
            this.leftCornerType = leftCornerType;
            this.back = back;
            this.resources = resources;
            CheckShowTittleOrPlayerData(tittle);
            CheckAndDestroyResrouces(resources);

            StartCoroutine(Wait());

        }

        /// <summary>
        /// Changes only the visible slots; the title, left corner and back delegate stay as they
        /// were.
        /// </summary>
        public void UpdateResourcesObserver(UpdateType[] resources)
        {
            this.resources = resources;
            CheckAndDestroyResrouces(resources);
        }

        /// <summary>
        /// Waiting for end of frame lets the newly activated slots size themselves before the table
        /// lays them out.
        /// </summary>
        IEnumerator Wait()
        {
            yield return new WaitForEndOfFrame();
            table.Reposition();
        }

        /// <summary>
        /// Hides all three left-corner parts, then shows the one chosen by leftCornerType and
        /// anchors the table to it. An unlisted value leaves all three hidden and the anchors
        /// unchanged.
        /// </summary>
        private void CheckShowTittleOrPlayerData(string text)
        {
            playerDataView.Hide();
            guildDataView.Hide();
            NGUITools.SetActive(tittleContainer.gameObject, false);

            switch (leftCornerType)
            {
                case UserResourcesLeftCornerType.None:
                    NGUITools.SetActive(tittleContainer.gameObject, true);
                    // The title gets its first letter capitalized.
                    tittle.text = Utils.FirstLetterToUpper(text);
                    extendPanelView.Show(false, false, true);
                    SetTableAnchor(tittle.gameObject);
                    break;
                case UserResourcesLeftCornerType.User:
                    playerDataView.Show();
                    extendPanelView.Show(false, true, true);
                    SetTableAnchor(playerDataView.bg.gameObject);
                    break;
                case UserResourcesLeftCornerType.Guild:
                    guildDataView.Show();
                    extendPanelView.Show(false, false, true);
                    SetTableAnchor(guildDataView.bg.gameObject);
                    break;
                default:
                    break;
            }

        }

        public void ShowInReleaseNewHeroPopup()
        {
            extendPanelView.Show(false, false, false);
        }

        /// <summary>
        /// Hides each slot, then shows only the listed ones. A null list leaves all of them hidden.
        /// Each call clears types and refills it, so only the listed key types count in UpdateKey.
        /// </summary>
        private void CheckAndDestroyResrouces(UpdateType[] resources)
        {
            // Each slot is toggled through the label's parent object. The key slot is not touched
            // here; SetActiveKeyParent handles it.
            NGUITools.SetActive(gemLb.transform.parent.gameObject, false);
            NGUITools.SetActive(goldLb.transform.parent.gameObject, false);
            NGUITools.SetActive(cloverLb.transform.parent.gameObject, false);
            NGUITools.SetActive(gpLb.transform.parent.gameObject, false);
            NGUITools.SetActive(cpLb.transform.parent.gameObject, false);
            NGUITools.SetActive(dpLb.transform.parent.gameObject, false);
            NGUITools.SetActive(gcLb.transform.parent.gameObject, false);

            types.Clear();
            if (resources != null)
            {
                for (var i = 0; i < resources.Length; i++)
                {
                    var updateType = resources[i];
                    types.Add(resources[i]);

                    switch (updateType)
                    {
                        case UpdateType.GEM:
                            NGUITools.SetActive(gemLb.transform.parent.gameObject, true);
                            break;
                        case UpdateType.GOLD:
                            NGUITools.SetActive(goldLb.transform.parent.gameObject, true);
                            break;
                        case UpdateType.CLOVER:
                            NGUITools.SetActive(cloverLb.transform.parent.gameObject, true);
                            break;
                        case UpdateType.GP:
                            NGUITools.SetActive(gpLb.transform.parent.gameObject, true);
                            break;
                        case UpdateType.CP:
                            NGUITools.SetActive(cpLb.transform.parent.gameObject, true);
                            break;
                        case UpdateType.DP:
                            NGUITools.SetActive(dpLb.transform.parent.gameObject, true);
                            break;
                        case UpdateType.GC:
                            NGUITools.SetActive(gcLb.transform.parent.gameObject, true);
                            break;
                        // All four key types share one key slot; which key it shows is decided in
                        // UpdateKey.
                        case UpdateType.DUNGEON_KEY:
                        case UpdateType.TOWER_KEY:
                        case UpdateType.PVP_KEY:
                        case UpdateType.SECOND_ARENA_KEY:
                            SetActiveKeyParent(true);
                            break;
                    }
                }
            }

            table.Reposition();
        }

        private void Back(GameObject o)
        {
            if (back != null)
            {
                back.Execute();
            }
        }

        /// <summary>
        /// Reloads every label from UserData. The (bool) checks use Unity's object test, which is
        /// false for null or destroyed labels. Clover shows current over limit, for example 3 and 5
        /// give "3/5".
        /// </summary>
        public void UpdateResources()
        {
            var userData = Service.Get<UserData>();
            var limitClover = Service.Get<ConfigManager>().GetConstantConfig().maxClover;

            if ((bool)goldLb)
                goldLb.text = Utils.NumberFormat(userData.gold);

            if ((bool)gemLb)
                gemLb.text = Utils.NumberFormat(userData.gem);

            if ((bool)cloverLb)
                cloverLb.text = userData.GetClover() + "/" + limitClover;

            if ((bool)gpLb)
                gpLb.text = Utils.NumberFormat(userData.gp);

            if ((bool)cpLb)
                cpLb.text = Utils.NumberFormat(userData.cp);

            if ((bool)dpLb)
                dpLb.text = Utils.NumberFormat(userData.defenseModeData.defensePoint);

            gcLb.text = Utils.NumberFormat(userData.GetGuildCoin());

            UpdateKey();
        }

        /// <summary>
        /// Checks the key types in a fixed order, and a later match overwrites an earlier one. With
        /// DUNGEON_KEY and PVP_KEY both listed, the PVP values win. If no key type is listed, the
        /// label shows "0" and the sprite name becomes empty.
        /// </summary>
        private void UpdateKey()
        {
            var userData = Service.Get<UserData>();
            var timeRestore = 0;
            var key = 0;
            var keyLimit = 0;
            string keySpriteText = string.Empty;
            bool showBtnAdd = true;

            if (types.Contains(UpdateType.DUNGEON_KEY))
            {
                key = userData.GetDungeonKey(ref timeRestore);
                keyLimit = userData.GetKeyLimit(UserData.KeyCode.Dungeon);
                keySpriteText = "dungeonKey";
            }

            if (types.Contains(UpdateType.TOWER_KEY))
            {
                key = userData.GetTowerKey(ref timeRestore);
                keyLimit = userData.GetKeyLimit(UserData.KeyCode.Tower);
                keySpriteText = "towerKey";
            }

            if (types.Contains(UpdateType.PVP_KEY))
            {
                key = userData.GetPvpKey(ref timeRestore);
                keyLimit = userData.GetKeyLimit(UserData.KeyCode.Pvp);
                keySpriteText = "pvpKey";
            }
            if (types.Contains(UpdateType.SECOND_ARENA_KEY))
            {

                key = userData.GetSecondArenaKey(ref timeRestore);
                keyLimit = userData.GetKeyLimit(UserData.KeyCode.SecondArena);
                keySpriteText = "pvpKey";
            }

            // A zero keyLimit drops the "/limit" part, for example key 2 and limit 0 show just
            // "2".
            var timeRestoreString = Utils.TimeToStringWithouHour(timeRestore);
            var limit = keyLimit != 0 ? "/" + keyLimit.ToString() : string.Empty;
            var keyString = key.ToString() + limit;


            if (lb_timeRecovery != null)
            {
                // The separate recovery label is hidden on each call, which happens every frame.
                NGUITools.SetActiveSelf(lb_timeRecovery.gameObject, false);
            }

            // When keys are exhausted and a restore is pending, the countdown replaces the count:
            // key 0 with 5 s left shows the time string instead of "0/5".
            if (timeRestore > 0 && key == 0)
            {
                keyString = timeRestoreString;
            }

            keyLb.text = keyString;

            // Sprite settings are changed only when the name differs, because this runs every
            // frame. The width is set to 36 after MakePixelPerfect, and height follows from width
            // through BasedOnWidth.
            if (keySpriteText != keySprite.spriteName)
            {
                keySprite.spriteName = keySpriteText;
                keySprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
                keySprite.MakePixelPerfect();
                keySprite.width = 36;
            }
        }

        public void UpdateTittle(string tittle)
        {
            this.tittle.text = tittle;
        }

        private void SetActiveKeyParent(bool active)
        {
            // The slot is toggled only when its state actually differs.
            if (NGUITools.GetActive(keyLb.transform.parent.gameObject) != active)
            {
                NGUITools.SetActive(keyLb.transform.parent.gameObject, active);
            }
        }

        #region Buy button

        void BuyKey(GameObject o)
        {
            var parent = transform.parent.gameObject;

            EventDelegate eventDelegate = new EventDelegate(() =>
            {
                NGUITools.SetActive(parent, true);
            });

            // Opens the draw shop on its key tab.
            Service.Get<SignalManager>().showDrawShopWithCheckTutorialSignal.Dispatch(DrawShopTab.Key);
        }

        void BuyGold(GameObject o)
        {
            var parent = transform.parent.gameObject;

            EventDelegate eventDelegate = new EventDelegate(() =>
            {
                NGUITools.SetActive(parent, true);
            });

            // Opens the draw shop on its gold tab.
            Service.Get<SignalManager>().showDrawShopWithCheckTutorialSignal.Dispatch(DrawShopTab.Gold);
        }

        void BuyGem(GameObject o)
        {
            var parent = transform.parent.gameObject;

            EventDelegate eventDelegate = new EventDelegate(() =>
            {
                NGUITools.SetActive(parent, true);
            });

            // The gem shop receives a delegate that sets this view's parent active.
            Service.Get<SignalManager>().showGemShopPopupSignal.Dispatch(eventDelegate);
        }
        #endregion

        /// <summary>
        /// When show is true, dispatches a recovery-info signal anchored at o for each listed
        /// dungeon, PVP or tower key; SECOND_ARENA_KEY is not included. When show is false, it
        /// dispatches the hide signal.
        /// </summary>
        private void ShowKeyRecoveryInfo(GameObject o, bool show)
        {
            if (show)
            {
                for (var i = 0; i < resources.Length; i++)
                {
                    if (resources[i] == UpdateType.DUNGEON_KEY ||
                        resources[i] == UpdateType.PVP_KEY ||
                        resources[i] == UpdateType.TOWER_KEY)
                    {
                        var keyCode = resources[i] == UpdateType.DUNGEON_KEY ? UserData.KeyCode.Dungeon :
                         (resources[i] == UpdateType.PVP_KEY ? UserData.KeyCode.Pvp : UserData.KeyCode.Tower);
                        Service.Get<SignalManager>().showKeyRecoveryInfoSignal.Dispatch(keyCode, o.transform);
                    }
                }
            }
            else
            {
                Service.Get<SignalManager>().hideKeyRecoveryInfoPopupSignal.Dispatch();
            }
        }

        /// <summary>
        /// Polling keeps the restore countdown moving between UserData notifications.
        /// </summary>
        void Update()
        {
            UpdateKey();
        }

        // update when user data changed
        public void UpdateObserver(UserData subcriber, int type)
        {
            // The update type is ignored, and every label reloads on any subscribed change.
            UpdateResources();
        }

        private bool CanGoToShopMerchant()
        {
            // True only when the parent has no MerchantShopPopup component.
            var popup = transform.parent.GetComponent<MerchantShopPopup>();
            return popup == null;
        }

        public void DisableChat()
        {
            extendPanelView.Show(false, false, false);
        }
    }
}
