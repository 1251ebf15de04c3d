/*
 * Shows a level-up result: the levels before and after and the gem and key rewards, all read from
 * UserLevelUpData. Each Show claims the reward and plays a particle effect. The OK button and the
 * Android back key both hide the popup and then run the caller's delegate.
 */
using drataTo.Utils.Core;
using UnityEngine;

public class UserLevelUpPopup : BasePopup
{
    public UILabel lb_lvBefore;
    public UILabel lb_lvAfter;
    public UILabel lb_keys;
    public UILabel lb_gems;
    public GameObject btn_ok;
    public ParticleSystem eff;

    private EventDelegate confirmDelegate;

    #region MonoBehaviour

    protected override void Awake()
    {
        base.Awake();
        UIEventListener.Get(btn_ok).onClick += Confirm;
    }

	protected override MethodClickAndroidBack MethodClickAndroidBack()
	{
		return global::MethodClickAndroidBack.Close;
    }

	protected override void OnAndroidBack ()
	{
		// Back goes through Confirm, so the caller's delegate still runs.
		Confirm (null);
	}

    #endregion

    public void Show(EventDelegate confirmDelegate)
    {
        // Switching off and then on forces a fresh activation even if the popup is already
        // visible.
        NGUITools.SetActive(gameObject, false);
        NGUITools.SetActive(gameObject, true);
        this.confirmDelegate = confirmDelegate;
        
        ShowData();
        PlayEffects();
    }

    //hiент╤ thюng tin
    private void ShowData()
    {
        var data = Service.Get<UserLevelUpData>();
        lb_lvBefore.text = data.lvBefore.ToString();
        lb_lvAfter.text = data.lvAfter.ToString();
        lb_gems.text = data.gemReward.ToString();
        lb_keys.text = data.keyReward.ToString();

        // The reward is claimed only after the labels have read their values, and it is claimed
        // again on every Show.
        var claimData = Service.Get<UserLevelUpData>();
        claimData.ClaimReward();
    }

    private void Confirm(GameObject o)
    {
        // Hiding comes first, so anything the delegate opens appears after this popup is gone.
        Hide();
        if (confirmDelegate != null)
        {
            confirmDelegate.Execute();
        }
    }

    //Play effect when show popup
    private void PlayEffects()
    {
        eff.Play();
    }
}
