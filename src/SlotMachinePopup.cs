/*
 * Runs a 16-slot lucky-coin roulette popup. Awake builds the slots once, Refresh fills them from
 * the player's slot machine data, and coroutines animate spins and resets. A spin starts by
 * sending a spin request and blocking input; DoSpin then receives the winning reward id,
 * CalculateSteps turns it into a step count, and Roll walks the marker over slots that are still
 * available, with waits eased by rollCurve. When Roll ends, PlayClaimEffect moves the reward to
 * the collected strip, and its callback shows the gift popup and calls Refresh, which also lifts
 * the input block. rouletteStartIndex is saved in PlayerPrefsX and rotates which slot each
 * configured reward lands in, while curItemIndex carries the marker position from one spin to the
 * next.
 */
using System;
using System.Collections;
using Assets.Scripts.net.model.userdata;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.main.view;
using rot.tools.gameEvent;
using UnityEngine;

using Random = UnityEngine.Random;

public class SlotMachinePopup : BasePopup
{
    /// <summary>
    /// Slot count. InitRoulette expects at least this many children under rouletteContainer.
    /// ResetSlots (8 mirrored pairs) and GetNextSlotIndex (wraps after 15) are written for exactly
    /// 16.
    /// </summary>
    private const int NUMBER_OF_ITEMS = 16;

    public UITexture bg;
    public GameObject btnStart;
    public GameObject btnFree;
    public GameObject btnReset;
    public GameObject btnHelp;
    public GameObject btnBuyToken;
    public GameObject disableBtn;
    public GameObject rouletteContainer;
    public GameObject rewardContainer;
    public UILabel lbTotalToken;
    public UILabel lbCost;
    public UILabel lbTimeRemain;
    public UILabel lbReward;
    public UILabel lbEventTime;
    public Transform curMark;
    /// <summary>
    /// Sampled at step/totalSteps in GetDeltaTime. Higher values give shorter waits, so the shape
    /// of the curve sets how the spin speeds up and slows down.
    /// </summary>
    public AnimationCurve rollCurve;
    public float maxDeltaTime = 0.25f;
    /// <summary>
    /// Not a time on its own: GetDeltaTime adds it to 1 before scaling by maxDeltaTime, so the
    /// shortest wait is maxDeltaTime * minDeltaTime, reached when the curve hits 1.
    /// </summary>
    public float minDeltaTime = 0.01f;
    /// <summary>
    /// Laps are picked with Random.Range(minLap, maxLap + 1), so both bounds can occur; each lap
    /// counts only slots that are not claimed.
    /// </summary>
    public int minLap = 5;
    public int maxLap = 7;

    /// <summary>
    /// Collected-reward strip, filled in the order of receivedRewards; its entries are also the
    /// target positions for claim effects.
    /// </summary>
    private SlotMachineItemView[] rewardViews;
    /// <summary>
    /// Per-slot arrays indexed 0..15 that share indices, so itemViews[i], slotEffects[i] and
    /// claimEffects[i] all sit under the same slot object.
    /// </summary>
    private SlotMachineItemView[] itemViews;
    private SlotMachineSlotEffectView[] slotEffects;
    private UpgradeConsumeMaterialEffectView[] claimEffects;
    /// <summary>
    /// Item view at the popup root that displays the reward being claimed and is the moving object
    /// of the winning slot's claim effect.
    /// </summary>
    private SlotMachineItemView rewardClaimEffectView;
    /// <summary>
    /// Rotates configured rewards onto slots: reward i goes to slot (rouletteStartIndex + i) mod
    /// 16.
    /// </summary>
    private int rouletteStartIndex;
    /// <summary>
    /// Slot the marker is on. Roll starts from the slot after it, and init and reset set it back to
    /// 0.
    /// </summary>
    private int curItemIndex;
    private int spinRemain;
    private int sessionRemain;
    private int curCost;

    protected override void Awake()
    {
        base.Awake();

        EventDelegate backFunc = new EventDelegate(() => { BackPopup(); });

        // Header back action. When the event has less than a day left and coins remain, it asks
        // before leaving; otherwise it leaves at once.
        var showExitPopup = new EventDelegate(() =>
        {
            if (CheckIsShowExitConfirm())
            {
                Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(
                    new ConfirmPopupParameter(
                        null, LocalizationText.SLOT_MACHINE_EXIT_CONFIRM, null, backFunc,
                        LocalizationText.CANCEL_UPCASE, LocalizationText.CONFIRM_UPCASE)
                );
            }
            else
            {
                backFunc.Execute();
            }
        });

        Service.Get<SignalManager>().instantiateUserResourcesPanelSignal.Dispatch(new InstantiateUserResourcesPanelParameter(gameObject, new UpdateType[] {UpdateType.GOLD, UpdateType.GEM}, LocalizationText.SLOT_MACHINE, showExitPopup, UserResourcesLeftCornerType.None));

        RotTextureTools.OnGetTextureSuccess onGetTexSuccess = (Texture texture) =>
        {
            bg.mainTexture = texture;
        };
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_HERO_AND_ITEM, onGetTexSuccess, null);

        // Start and free buttons share one handler; curCost decides which of the two Refresh
        // shows.
        UIEventListener.Get(btnStart).onClick += StartRoulette;
        UIEventListener.Get(btnFree).onClick += StartRoulette;
        UIEventListener.Get(btnReset).onClick += Reset;
        UIEventListener.Get(btnHelp).onClick += OpenHelp;
        UIEventListener.Get(btnBuyToken).onClick += BuyToken;

        InitRoulette();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Back;
    }

    /// <summary>
    /// InitEventInfo and Refresh run on every show, so labels and slots follow the current user
    /// data.
    /// </summary>
    public void Show()
    {
        NGUITools.SetActive(gameObject, true);
        InitEventInfo();
        Refresh();
    }

    /// <summary>
    /// Takes the reward id the spin landed on. The marker is shown here and hidden again by
    /// PlayClaimEffect.
    /// </summary>
    public void DoSpin(int id)
    {
        NGUITools.SetActive(curMark.gameObject, true);
        StartCoroutine(Roll(CalculateSteps(id)));
    }

    private void StartRoulette(GameObject o)
    {
        // luckyCoin is stored as a string and parsed on each click, so it must hold an int. With
        // curCost 0 (a free spin), this check passes whenever the parsed value is 0 or more.
        if (curCost <= int.Parse(Service.Get<UserData>().slotMachineData.luckyCoin))
        {
            Service.Get<SignalManager>().sendSlotMachineDoSpinSignal.Dispatch();
            // Input stays blocked by this empty delegate until Refresh or ResetSlots dispatches
            // the hide signal.
            Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());
        }
        else
        {
            // With too few coins, the confirm button opens the token purchase popup.
            EventDelegate callback = new EventDelegate(() => { BuyToken(o); });
            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(null, LocalizationText.NOT_ENOUGH_LUCKY_COIN, null, callback, LocalizationText.CANCEL, LocalizationText.BUY_MORE_UPCASE));
        }
    }

    /// <summary>
    /// Button handler only; the public Reset() further down does the local rotation and animation.
    /// </summary>
    private void Reset(GameObject o)
    {
        // A reset is allowed only while today's session count is below the daily maximum. For
        // example, a maximum of 3 with 3 used goes to the error popup.
        if (Service.Get<ConfigManager>().GetConstantConfig().slotMachineMaxSessionPerDay > Service.Get<UserData>().slotMachineData.sessionsCountOfDay)
        {
            EventDelegate callback = new EventDelegate(() =>
            {
                Service.Get<SignalManager>().sendSlotMachineResetOngoingSessionSignal.Dispatch();
                Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());   
            });
            Service.Get<SignalManager>().showConfirmPopupSignal.Dispatch(new ConfirmPopupParameter(null, LocalizationText.SLOT_MACHINE_RESET_CONFIRM, null, callback, LocalizationText.CANCEL_UPCASE, LocalizationText.CONFIRM_UPCASE));
        }
        else
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.SLOT_MACHINE_OUT_OF_RESET, LocalizationText.OK));
        }
    }

    private void OpenHelp(GameObject o)
    {
        Service.Get<SignalManager>().showSlotMachineRulePopupSignal.Dispatch();
    }

    private void BuyToken(GameObject o)
    {
        Service.Get<SignalManager>().showBuySlotMachineTokenPopupSignal.Dispatch();
    }

    private void InitEventInfo()
    {
        EventInfo eventInfo = GameEventTool.GetEventInfo(GameEventType.WheelOfFortune);
        // Keeps only the text before the first space of each bound, so "A B" and "C D" are shown
        // as "A - C".
        lbEventTime.text = eventInfo.from.Split(' ')[0] + " - " + eventInfo.to.Split(' ')[0];
    }

    private void InitRoulette()
    {
        // -1 marks a missing saved value. The chosen offset persists, so the slot layout stays the
        // same across opens until Reset picks a new one.
        rouletteStartIndex = PlayerPrefsX.GetInt("rouletteStartIndex", -1);

        if (rouletteStartIndex < 0)
        {
            rouletteStartIndex = Random.Range(0, NUMBER_OF_ITEMS);
            PlayerPrefsX.SetInt("rouletteStartIndex", rouletteStartIndex);
        }
        curItemIndex = 0;
        itemViews = new SlotMachineItemView[NUMBER_OF_ITEMS];
        slotEffects = new SlotMachineSlotEffectView[NUMBER_OF_ITEMS];
        claimEffects = new UpgradeConsumeMaterialEffectView[NUMBER_OF_ITEMS];

        var itemResource = Resources.Load("GUIPrefabs/SlotMachine/SlotMachineItem") as GameObject;
        var slotEffectResource = Resources.Load("GUIPrefabs/SlotMachine/SMSlotEffectView") as GameObject;
        var claimEffectResource = Resources.Load("GUIPrefabs/SlotMachine/SMClaimEffectView") as GameObject;

        var slotLayer = rouletteContainer.transform;

        for (var i = 0; i < NUMBER_OF_ITEMS; i++)
        {
            // Slot i is the i-th child of rouletteContainer, so child order sets the ring order
            // the marker follows.
            var slot = slotLayer.GetChild(i).gameObject;

            //Item
            var itemObj = NGUITools.AddChild(slot, itemResource);
            itemViews[i] = itemObj.GetComponent<SlotMachineItemView>();
            
            //Slot Effect
            var slotEffectObj = NGUITools.AddChild(slot, slotEffectResource);
            slotEffects[i] = slotEffectObj.GetComponent<SlotMachineSlotEffectView>();
            
            //Claim Effect
            var claimEffectObj = NGUITools.AddChild(slot, claimEffectResource);
            claimEffects[i] = claimEffectObj.GetComponent<UpgradeConsumeMaterialEffectView>();
        }

        //Reward
        var rewardObj = NGUITools.AddChild(gameObject, itemResource);
        rewardClaimEffectView = rewardObj.GetComponent<SlotMachineItemView>();
        claimEffects[0].SetMainEffect(rewardObj);
        // true includes inactive children.
        rewardViews = rewardContainer.GetComponentsInChildren<SlotMachineItemView>(true);
        NGUITools.SetActive(curMark.gameObject, false);
    }

    /// <summary>
    /// Picks and saves a new offset, moves the marker back to slot 0 and hides it, then animates
    /// the swap. The slots are refilled inside ResetSlots by Refresh.
    /// </summary>
    public void Reset()
    {
        rouletteStartIndex = Random.Range(0, NUMBER_OF_ITEMS);
        PlayerPrefsX.SetInt("rouletteStartIndex", rouletteStartIndex);
        curItemIndex = 0;
        NGUITools.SetActive(curMark.gameObject, false);
        StartCoroutine(ResetSlots());
    }

    public void Refresh()
    {
        SlotMachineData slotMachineData = Service.Get<UserData>().slotMachineData;
        SlotMachineConfig config = Service.Get<ConfigManager>().GetSlotMachineConfig();
        // Rewards for the ongoing session's period. The list needs at least 16 entries, one per
        // slot.
        SlotMachineRewardInfo[] rewardInfos = config.GetRewardsByPeriod(slotMachineData.sessionData.GetOngoingSession().period);
        int[] receivedRewards = slotMachineData.sessionData.GetOngoingSession().receivedRewards;

        // Spins left in this session and resets left today. For example, a maximum of 10 spins
        // with spinCount 3 gives 7.
        spinRemain = Service.Get<ConfigManager>().GetConstantConfig().slotMachineMaxSpinPerSession - slotMachineData.sessionData.GetOngoingSession().spinCount;
        sessionRemain = Service.Get<ConfigManager>().GetConstantConfig().slotMachineMaxSessionPerDay - slotMachineData.sessionsCountOfDay;
        // Free spins of the day take priority and cost 0. Otherwise the fee is for the next spin
        // number, so spinCount 3 asks GetSpinFee(4).
        curCost = slotMachineData.freeSpinRemainingOfDay > 0 ? 0 : config.GetSpinFee(slotMachineData.sessionData.GetOngoingSession().spinCount + 1);

        lbTotalToken.text = slotMachineData.luckyCoin;
        lbTimeRemain.text = string.Format(LocalizationText.SLOT_MACHINE_RESET_REMAIN, sessionRemain);
        lbReward.text = string.Format(LocalizationText.SLOT_MACHINE_COLLECTED_TITLE, spinRemain);
        lbCost.text = "" + curCost;

        // With a non-negative cost, exactly one of the three buttons is active: start when paying,
        // free when the cost is 0, disabled when no spins remain.
        NGUITools.SetActive(btnStart, spinRemain > 0 && curCost > 0);
        NGUITools.SetActive(btnFree, spinRemain > 0 && curCost == 0);
        NGUITools.SetActive(disableBtn, spinRemain <= 0);
        
        for (var i = 0; i < NUMBER_OF_ITEMS; i++)
        {
            // Rotation example: offset 10 and i 8 give 18, which wraps to slot 2.
            int index = rouletteStartIndex + i;
            if (index >= NUMBER_OF_ITEMS)
            {
                index -= NUMBER_OF_ITEMS;
            }

            // A reward already in receivedRewards is passed as null, which locks the slot and
            // makes Roll skip it.
            itemViews[index].Show(CheckRewardClaimed(rewardInfos[i].id, receivedRewards) ? null : rewardInfos[i]);
        }

        for (var i = 0; i < rewardViews.Length; i++)
        {
            // Strip entries past the received count are cleared with null.
            rewardViews[i].Show(i < receivedRewards.Length ? config.GetRewardById(receivedRewards[i]) : null);
        }

        for (var i = 0; i < claimEffects.Length; i++)
        {
            // Claim effects are reset so nothing from the previous claim stays visible.
            claimEffects[i].Reset();
        }

        // Lifts the input block raised by StartRoulette or by the reset confirm; ResetSlots raises
        // it again after calling this.
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
    }

    private bool CheckRewardClaimed(int id, int[] receivedRewards)
    {
        for (var i = 0; i < receivedRewards.Length; i++)
        {
            if (id == receivedRewards[i])
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Two waves over the ring. Slot i and its mirror 15 - i animate together, with i running from
    /// 0 to 7 and half a reset duration between pairs. After the first wave, Refresh swaps in the
    /// rotated rewards, and the second wave plays the tweens back.
    /// </summary>
    private IEnumerator ResetSlots()
    {
        for (int i = 0; i < 8; i++)
        {
            itemViews[i].Reset(true);
            itemViews[NUMBER_OF_ITEMS - i - 1].Reset(true);
            yield return new WaitForSeconds(itemViews[i].GetResetDuration() / 2);
        }

        yield return new WaitForSeconds(itemViews[0].GetResetDuration() / 2);
        Refresh();
        // Refresh has just lifted the block, so it is raised again for the second wave and lifted
        // once that wave ends.
        Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate());

        for (int i = 0; i < 8; i++)
        {
            itemViews[i].Reset(false);
            itemViews[NUMBER_OF_ITEMS - i - 1].Reset(false);
            yield return new WaitForSeconds(itemViews[i].GetResetDuration() / 2);
        }

        yield return new WaitForSeconds(itemViews[0].GetResetDuration() / 2);
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
    }

    private bool CheckIsShowExitConfirm()
    {
        EventInfo eventInfo = GameEventTool.GetEventInfo(GameEventType.WheelOfFortune);
        double remainDay = Utils.GetEventRemainingTotalDays(eventInfo);

        // True only when less than one event day remains and the player still holds lucky coins,
        // e.g. 0.5 days left and 3 coins.
        return remainDay < 1 && Service.Get<UserData>().slotMachineData.GetLuckyCoin() > 0;
    }

    /// <summary>
    /// Counts the moves between available slots that Roll needs to land on targetId after whole
    /// laps. Example: curItemIndex 0, target at slot 5, no locked slots, receivedRewards of length
    /// 1 and 5 laps. Then 5 * 16 + 1 = 81, plus 15 available slots after 0 gives 96, plus slots 0
    /// to 4 gives 101, and 101 moves from slot 0 end on slot 5.
    /// </summary>
    private int CalculateSteps(int targetId)
    {
        // Stays 0 when no slot carries targetId.
        int targetIndex = 0;
        for (var i = 0; i < NUMBER_OF_ITEMS; i++)
        {
            if (itemViews[i].GetID() == targetId)
            {
                targetIndex = i;
                break;
            }
        }

        // Length minus one, so the newest received reward is left out. Each lap is shortened by
        // this count because Roll does not count locked slots as moves.
        int claimedRewardCount = Service.Get<UserData>().slotMachineData.sessionData.GetOngoingSession().receivedRewards.Length - 1;
        int steps = Random.Range(minLap, maxLap + 1) * (NUMBER_OF_ITEMS - claimedRewardCount) + 1;

        for (int i = curItemIndex + 1; i < NUMBER_OF_ITEMS; i++)
        {
            if (itemViews[i].IsAvailable())
            {
                steps += 1;
            }
        }

        for (int i = 0; i < targetIndex; i++)
        {
            if (itemViews[i].IsAvailable())
            {
                steps += 1;
            }
        }

        return steps;
    }

    /// <summary>
    /// Each step advances to the next slot that is not claimed, so locked slots cost no step. At
    /// least one slot must be available, since the inner loop only stops on one.
    /// </summary>
    private IEnumerator Roll(int totalSteps)
    {
        int step = 0;

        while (true)
        {
            step++;

            if (step > totalSteps)
            {
                break;
            }

            curItemIndex = GetNextSlotIndex();

            while (!itemViews[curItemIndex].IsAvailable())
            {
                curItemIndex = GetNextSlotIndex();
            }

            SoundManager.Get().PlaySfx(UISfx.WOF_NODE);
            slotEffects[curItemIndex].PlaySelection();
            curMark.localPosition = itemViews[curItemIndex].GetPosition();

            yield return new WaitForSeconds(GetDeltaTime(step, totalSteps));
        }

        // After the last step the claim animation runs; its callback opens the gift popup and
        // refreshes the board.
        var del = new EventDelegate(() =>
        {
            ShowReward();
            Refresh();
        });
        StartCoroutine(PlayClaimEffect(del));
    }

    /// <summary>
    /// With the defaults 0.25 and 0.01, a curve value of 0 waits 0.2525 s and a value of 1 waits
    /// 0.0025 s.
    /// </summary>
    private float GetDeltaTime(int step, int totalSteps)
    {
        var curveValue = rollCurve.Evaluate((float) step / totalSteps);
        return maxDeltaTime * (1 + minDeltaTime - curveValue);
    }

    private int GetNextSlotIndex()
    {
        // Wraps from slot 15 back to slot 0.
        var index = curItemIndex < 15 ? curItemIndex + 1 : 0;
        return index;
    }

    /// <summary>
    /// Hands the gift popup the item in the slot where the marker stopped, as a one-item list.
    /// </summary>
    private void ShowReward()
    {
        var rewards = new System.Collections.Generic.List<GiftInfo>();
        rewards.Add(Utils.ConvertItemToGift(itemViews[curItemIndex].GetItemData()));
        SoundManager.Get().PlaySfx(UISfx.WOF_REWARD);
        Service.Get<SignalManager>().showCollectGiftPopupSignal.Dispatch(
                new CollectGiftParameter(rewards, LocalizationText.CONGRATS_YOU_GOT, LocalizationText.ITEM_SENT_TO_MAIL, null, false)
            );
    }

    /// <summary>
    /// Waits out the slot's final highlight, then locks the slot. It then plays that slot's claim
    /// effect toward the strip entry at receivedRewards.Length - 1. The reward displayed is read
    /// from receivedRewards, not from the slot, and the callback is handed to the claim effect.
    /// </summary>
    private IEnumerator PlayClaimEffect(EventDelegate callback)
    {
        NGUITools.SetActive(curMark.gameObject, false);
        slotEffects[curItemIndex].PlayFinal();
        yield return new WaitForSeconds(slotEffects[curItemIndex].GetFinalEffDuration());
        SlotMachineData data = Service.Get<UserData>().slotMachineData;
        SlotMachineConfig config = Service.Get<ConfigManager>().GetSlotMachineConfig();
        int[] receivedRewards = data.sessionData.GetOngoingSession().receivedRewards;
        // Show(null) sets the slot to Claimed, so later spins skip it.
        itemViews[curItemIndex].Show(null);
        rewardClaimEffectView.Show(config.GetRewardById(receivedRewards[receivedRewards.Length - 1]));
        claimEffects[curItemIndex].SetMainEffect(rewardClaimEffectView.gameObject);
        claimEffects[curItemIndex].SetCallback(callback);
        claimEffects[curItemIndex].Play(rewardViews[receivedRewards.Length - 1].transform.position);
    }
}
