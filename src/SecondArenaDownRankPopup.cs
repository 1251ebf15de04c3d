/*
 * Shows a drop in second-arena rank side by side. Show looks up the rank entry near the previous
 * rank and points, then the one near the current rank and points. Each is shown as a lowercased
 * arenaKey sprite with a localized name, followed by the caller's description text. Both icons are
 * then resized to a common height.
 */
using System;

using rot.config;

using UnityEngine;

using drataTo.Utils.Core;

using rot.main.telvodexager;

public class SecondArenaDownRankPopup : BasePopup
{
    public UILabel lb_desc;

    // Rank 1 
    public UILabel rankcall1;
    public UISprite rankicon1;

    // rank 2
    public UILabel rankcall2;
    public UISprite rankicon2;

    public GameObject btn_accept;

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btn_accept).onClick += ClickOk;
    }

    protected override void onEnable()
    {
        base.onEnable();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.Close;
    }

    public void Show(SecondArenaDownRankConfirmPopupParameter parameter)
    {
        NGUITools.SetActive(gameObject, true);
        SecondArenaConfigRanksItem ranksItem = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(parameter.previousRank, parameter.previousArenaPoint);
        rankicon1.spriteName = ranksItem.arenaKey.ToLower();
        rankcall1.text = Localization.Get(ranksItem.name);

        ranksItem = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(parameter.currentRank, parameter.currentArenaPoint);
        rankicon2.spriteName = ranksItem.arenaKey.ToLower();
        rankcall2.text = Localization.Get(ranksItem.name);

        lb_desc.text = parameter.description;

        MakePixelPerfect(rankicon1);
        MakePixelPerfect(rankicon2);
    }

    /// <summary>
    /// Unlocks the aspect ratio so MakePixelPerfect sets the sprite's native size, then locks it to
    /// height so setting height 70 scales width to match. E.g. a 140x100 native sprite becomes
    /// 98x70.
    /// </summary>
    private void MakePixelPerfect(UISprite sprite)
    {
        sprite.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        sprite.MakePixelPerfect();
        sprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
        sprite.height = 70;
    }

    private void ClickOk(GameObject o)
    {
        Hide();
    }
}

/// <summary>
/// Holds the arena points and ranks before and after the drop, plus the text shown under the icons.
/// </summary>
public class SecondArenaDownRankConfirmPopupParameter
{
    public int previousArenaPoint;
    public int currentArenaPoint;

    public int previousRank;
    public int currentRank;

    public string description;
    public SecondArenaDownRankConfirmPopupParameter(int previousArenaPoint,
        int currentArenaPoint,
        int previousRank,
        int currentRank,
        string description)
    {
        this.previousArenaPoint = previousArenaPoint;
        this.currentArenaPoint = currentArenaPoint;

        this.previousRank = previousRank;
        this.currentRank = currentRank;
        this.description = description;
    }
}
