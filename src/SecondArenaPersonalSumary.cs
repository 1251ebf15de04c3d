/*
 * Fills the name and level labels from UserData once, in Awake, so later openings show the values
 * read then. The other labels are not set by this code.
 */
using UnityEngine;

using drataTo.Utils.Core;

using rot.main.telvodexager;

public class SecondArenaPersonalSumary : BasePopup
{
    public UILabel lb_name;
    public UILabel lb_level;
    public UILabel lb_rank;
    public UITexture tt_rank;
    public UITexture tt_avatar;
    public UILabel lb_winrate;
    public UILabel lb_wins;
    public UILabel lb_loses;
    public UILabel lb_currentwinstreak;

    void Awake()
    {
        base.Awake();
        Init();
        PullInfo();
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.None;
    }

    private void Init()
    {
    }

    private void PullInfo()
    {
        lb_name.text = Service.Get<UserData>().name;
        lb_level.text = Service.Get<UserData>().GetLevel().ToString();
    }
}
