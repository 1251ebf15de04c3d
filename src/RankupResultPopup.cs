/*
 * Plays the rank-up reveal: Show sets the new hero's name and star, hides the UI and starts two
 * coroutines at once. DelayLoadModel loads the old and new models and keeps the new one hidden for
 * effDelay seconds. DelayPlayEffect waits effDelay, spawns the charge effect, then after
 * effDuration shows the old model and congratulations, then after effAppearDelay calls
 * FinishEffect. FinishEffect swaps to the new model, plays the particle, sound and Victory
 * animation, restores the UI and notifies the tutorial. isInPlayEffect lets ClickMask skip
 * straight to that end state, and OK hides the popup and runs the callback given to Show.
 */
using System.Collections;

using UnityEngine;

using drataTo.Utils.Core;

using rot.main.telvodexager;

public class RankupResultPopup : BasePopup
{
    public GameObject mask;

    public GameObject modelAnchor;

    public UISprite star;
    public UILabel nameLb;
    public GameObject okBtn;
    public GameObject uiContainer;
    public GameObject fxContainer;
    public GameObject preModelContainer;
    public GameObject afterModelContainer;
    public GameObject congratContainer;

    public GameObject bg;

    public TweenAlpha whiteMask;
    public ParticleSystem appearEffect;
    public float effDelay;
    public float effDuration;
    public float effAppearDelay;

    private GameObject prefabFx;
    private EventDelegate callback;

    private bool isInPlayEffect;

    void Awake()
    {
        base.Awake();
        UIEventListener.Get(okBtn).onClick += ClickOk;
        prefabFx = Resources.Load<GameObject>("Effect/Effect_UI/Misc/RankUP/RankUpFx");

        // load bg
        Service.Get<RotTextureTools>().GetTexture(RotTextureTools.BG_RANK_UP, (texture) =>
                {
                    bg.renderer.material.mainTexture = texture;
                });
    }

    protected override MethodClickAndroidBack MethodClickAndroidBack()
    {
        return global::MethodClickAndroidBack.None;
    }

    public void Show(RankupResultParameters param)
    {
        NGUITools.SetActive(gameObject, true);
        NGUITools.SetActive(congratContainer, false);
        callback = param.callback;

        // A preHeroId below 1 means there is no previous form, so no old model is loaded and only
        // the new one is revealed.
        HeroData preHero = (param.preHeroId >= 1) ? new HeroData(param.preHeroId, 1, 0) : null;
        HeroData upHero = new HeroData(param.rankupHeroId, 1, 0);

        nameLb.text = Utils.GetHeroFullName(upHero.HeroAdvanceStats);
        star.spriteName = Utils.GetStarIcon(upHero.grade);
        star.MakePixelPerfect();

        NGUITools.SetActive(uiContainer, false);

        StartCoroutine(DelayLoadModel(preHero, upHero));
        StartCoroutine(DelayPlayEffect());
    }

    private void ClickOk(GameObject o)
    {
        Hide();
        callback.Execute();
    }

    private IEnumerator DelayLoadModel(HeroData preHero, HeroData upHero)
    {
        if (preHero != null)
        {
            Utils.LoadModelReview(preHero, modelAnchor, preModelContainer, new ModelPreviewCollider(), 0.85f, false);
        }

        Utils.LoadModelReview(upHero, modelAnchor, afterModelContainer, new ModelPreviewCollider(), 0.85f, false);

        float _duration = 0;
        // Deactivates the new model's container on every frame of the delay so it stays hidden
        // until the sequence reveals it. Frames are counted with deltaTime, so the loop ends after
        // about effDelay seconds.
        while (_duration < effDelay)
        {
            yield return null;
            _duration += Time.deltaTime;
            if (afterModelContainer.activeInHierarchy)
                afterModelContainer.SetActive(false);
        }
    }

    private IEnumerator DelayPlayEffect()
    {
        isInPlayEffect = true;
        yield return new WaitForSeconds(effDelay);
        ObjectPool.Spawn(prefabFx, fxContainer.transform);
        SoundManager.Get().PlaySfx(UISfx.RANKUP_ENERGY_CHARGE, false, false);
        yield return new WaitForSeconds(effDuration);
        preModelContainer.SetActive(true);
        afterModelContainer.SetActive(false);
        SoundManager.Get().PlaySfx(UISfx.RANKUP_LIGHT_FLASH, false, false);
        NGUITools.SetActive(congratContainer, true);
        yield return new WaitForSeconds(effAppearDelay);
        FinishEffect();
    }

    private void FinishEffect()
    {
        preModelContainer.SetActive(false);
        afterModelContainer.SetActive(true);
        isInPlayEffect = false;
        appearEffect.Play();
        SoundManager.Get().PlaySfx(UISfx.RANKUP_HERO_SUCCESSFULLY, false, false);
        NGUITools.SetActive(uiContainer, true);
        NGUITools.SetActive(congratContainer, true);

        // Expects the loaded model as the container's first child with an Animation holding
        // "Victory" and "Idle". PlayQueued starts Idle after Victory ends.
        Animation heroAnimation = afterModelContainer.transform.GetChild(0).animation;
        heroAnimation.Play("Victory");
        heroAnimation.PlayQueued("Idle");

        Service.Get<TutorialManager>().Dispatch(TutorialKey.RANK_UP_COMPLETE);
    }

    private void ClickMask(GameObject o)
    {
        // Stopping all coroutines also ends DelayLoadModel's hide loop. FinishEffect then clears
        // the flag, so a second click does nothing.
        if (isInPlayEffect)
        {
            StopAllCoroutines();
            FinishEffect();
        }
    }
}

/// <summary>
/// Carries the old and new hero ids and the delegate run when the result popup's OK is pressed.
/// </summary>
public class RankupResultParameters
{
    public int preHeroId;
    public int rankupHeroId;
    public EventDelegate callback;

    public RankupResultParameters(int preId, int afterId, EventDelegate e)
    {
        this.preHeroId = preId;
        this.rankupHeroId = afterId;
        this.callback = e;
    }
}
