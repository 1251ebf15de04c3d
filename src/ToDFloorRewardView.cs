/*
 * Shows the reward for clearing the selected tower floor for the first time. It marks the floor
 * complete when that reward has already been claimed. Only a floor change triggers a redraw, so
 * the tower is stored first and the floor second. The icon is sized per reward type, with its
 * height following the sprite's own aspect ratio.
 */
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using UnityEngine;

public class ToDFloorRewardView : View
{
    public UISprite icon;
    public UILabel explain;
    public GameObject completeObj;

    int currentFloor;
    int currentTower;

    public void Init(int tower, int floor)
    {
        ChangeTower(tower);
        ChangeFloor(floor);
    }
    public void ChangeFloor(int floor)
    {
        currentFloor = floor;
        ShowReward();
    }

    public void ChangeTower(int tower)
    {
        currentTower = tower;
    }

    public void QuickMoveToFloor(int[] arr)
    {
        ChangeTower(arr[0]);
        ChangeFloor(arr[1]);
    }

    void ShowReward()
    {
        // Floor 0 is treated as floor 1, and the stored floor is overwritten, so later redraws
        // also use 1.
        if (currentFloor == 0)
            currentFloor = 1;
        
        TowerOfDevilsManager todManager = Service.Get<TowerOfDevilsManager>();
        bool isComplete = todManager.HasClaimFirstConquestReward(currentTower, currentFloor);
        // The completion marker shows only when the first-clear reward for this tower and floor
        // has been claimed.
        NGUITools.SetActive(completeObj, isComplete);

        TowerRewardInfo towerRewardInfo = todManager.GetTowerRewardInfo(currentTower, currentFloor);

        // A reward type not listed here leaves the icon and text from the previous floor
        // unchanged.
        switch (towerRewardInfo.GetRewardType)
        {
            case RewardType.Gold:
                icon.spriteName = "packgold";
                explain.text = LocalizationText.X + Utils.NumberFormat(towerRewardInfo.rewardValue);
                AnchorIcon(100);
                break;
            case RewardType.Gems:
                icon.spriteName = "packgem";
                explain.text = LocalizationText.X + Utils.NumberFormat(towerRewardInfo.rewardValue);
                AnchorIcon(100);
                break;
            case RewardType.RandomCoupon:
                // For coupons, the reward value is used as a coupon ID for both the icon and the
                // name, not as a count.
                CouponInfo courponInfo = Service.Get<ConfigManager>().GetRandomCouponConfig().GetCouponInfoById(towerRewardInfo.rewardValue);
                icon.spriteName = Utils.GetCouponIcon(courponInfo, icon);
                explain.text = Utils.GetRandomCouponName(towerRewardInfo.rewardValue);
                AnchorIcon(100);
                break;
            case RewardType.Clover:
                icon.spriteName = "clover";
                explain.text = LocalizationText.X + Utils.NumberFormat(towerRewardInfo.rewardValue);
                // The clover icon is drawn narrower than the other reward icons.
                AnchorIcon(70);
                break;
            case RewardType.RaidTicket:
                icon.spriteName = "raidTicket";
                explain.text = LocalizationText.X + Utils.NumberFormat(towerRewardInfo.rewardValue);
                AnchorIcon(100);
                break;
        }
    }

    /// <summary>
    /// Resets the icon to its native sprite size, then locks the aspect ratio to the width before
    /// applying the target width. A native 200x100 sprite set to width 100 therefore ends up
    /// 100x50.
    /// </summary>
    void AnchorIcon(int width)
    {
        icon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        icon.MakePixelPerfect();
        icon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnWidth;
        icon.width = width;    
    }
}
