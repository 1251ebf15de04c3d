/*
 * Shows the end-of-season summary: caller text, arena points, the localized name and icon of the
 * rank entry near the given rank and points, and two reward amounts with their icons. The rank
 * icon uses arenaKey as the sprite name unchanged and is sized to height 100. The reward sprite
 * names are lowercased and sized to height 40.
 */
using rot.config;

using UnityEngine;

using drataTo.Utils.Core;

using rot.main.telvodexager;

public class SecondArenaEndSeasonRewardPopup : BasePopup
{
    public UILabel content;
    public UILabel arenapoint;
    public UILabel rankcall;
    public UISprite rankicon;
    public UILabel get_1;
    public UILabel get_2;
    public UISprite spr_get_1;
    public UISprite spr_get_2;
    public GameObject btn_accept;
    private EventDelegate acceptCallBack;

    private SecondArenaEndSeasonRewardPopupParameter secondArenaEndSeasonRewardPopupParameter;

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

    public void Show(SecondArenaEndSeasonRewardPopupParameter parameter)
    {
        this.secondArenaEndSeasonRewardPopupParameter = parameter;
        NGUITools.SetActive(gameObject, true);
        this.content.text = parameter.content;
        SecondArenaConfigRanksItem ranksItem = Service.Get<ConfigManager>().GetSecondArenaConfig().GetRankNearBy(parameter.rank, parameter.arenapoint);
        arenapoint.text = parameter.arenapoint.ToString();
        rankcall.text = Localization.Get(ranksItem.name);
        rankicon.spriteName = ranksItem.arenaKey;
        // Same sequence as MakePixelPerfect below, but with height 100: native size first, then
        // width follows the height through the locked aspect ratio.
        rankicon.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        rankicon.MakePixelPerfect();
        rankicon.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;


        rankicon.height = 100;

        get_1.text = parameter.get_1.ToString();
        get_2.text = parameter.get_2.ToString();

        spr_get_1.spriteName = parameter.str_get_1.ToLower();
        spr_get_2.spriteName = parameter.str_get_2.ToLower();
        MakePixelPerfect(spr_get_1);
        MakePixelPerfect(spr_get_2);
    }

    private void MakePixelPerfect(UISprite sprite)
    {
        sprite.keepAspectRatio = UIWidget.AspectRatioSource.Free;
        sprite.MakePixelPerfect();
        sprite.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
        sprite.height = 40;
    }

    private void ClickOk(GameObject o)
    {
        Hide();
    }
}

/// <summary>
/// Has no constructor, so callers set fields directly. str_get_1 and str_get_2 must be non-null
/// because Show lowercases them.
/// </summary>
public class SecondArenaEndSeasonRewardPopupParameter
{
    public string content;
    public int arenapoint;
    public int rank;

    public string str_get_1;
    public string str_get_2;
    public int get_1;
    public int get_2;

}
