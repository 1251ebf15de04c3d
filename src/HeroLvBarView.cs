/*
 * Animates one hero's level and experience bar on a result screen. SetStartExp shows the starting
 * values. SetFinalExp stores the target and, if anything changed, runs RaiseLevel. RaiseLevel
 * fills the bar once per gained level, with sound, label, tweens and particles each time, then
 * fills to the final fraction. RaiseExp moves the bar in steps of TWEEN_DELTA_TIME seconds.
 * SetParticleEffect must be called before any level is gained.
 */
using UnityEngine;
using System.Collections;

public class HeroLvBarView : MonoBehaviour
{

    private const float TWEEN_DELTA_TIME = 0.02f;
    private const int MAX_LEVEL = 30;


    public UILabel levelLb;
    public UILabel expLb;
    public UISlider expBar;
    public GameObject lvUpEff;
    public float duration;

    ParticleSystem psEffect;

    UITweener[] lvUpTweens;

    int startLv;
    int finalLv;
    float startExpPercent = 0;
    float finalExpPercent;
    void Awake()
    {
        // Tweens are reset and disabled so the level-up effect stays still until PlayTweenEffects
        // replays it from its start.
        lvUpTweens = lvUpEff.GetComponents<UITweener>();
        for (int i = 0; i < lvUpTweens.Length; i++)
        {
            lvUpTweens[i].ResetToBeginning();
            lvUpTweens[i].enabled = false;
        }
    }

    public void SetStartExp(int lv, float expPercent)
    {
        startLv = lv;
        startExpPercent = expPercent;

        ShowLevel(lv);
        ShowExp(expPercent);
    }

    public void SetFinalExp(int lv, float expPercent)
    {
        finalLv = lv;
        finalExpPercent = expPercent;

        // Coroutines cannot start on an inactive object, so an inactive bar keeps showing its
        // start values.
        if (NGUITools.GetActive(gameObject))
        {
            if (finalLv != startLv || finalExpPercent != startExpPercent)
            {
                StartCoroutine(RaiseLevel(startLv, finalLv));
            }
        }
    }
	
    public void SetParticleEffect(ParticleSystem ps)
    {
        psEffect = ps;
    }
    void ShowLevel(int lv)
    {
        levelLb.text = lv.ToString();
    }
	
    void ShowExp(float expPercent)
    {
        expBar.value = expPercent;
        // The percent is truncated, so 0.999 shows as 99%.
        expLb.text = ((int)(expPercent * 100)).ToString() + "%";
    }

    IEnumerator RaiseLevel(int from, int to)
    {
        int level = from;
        float exp = startExpPercent;
        DLog.Log("from: " + from + " -  to: " + to + " finalExp: " + finalExpPercent);
        while (level < to)
        {
            // Each gained level fills from the current fraction to 0.99 over the full duration;
            // after the first level, exp starts at 0.
            yield return StartCoroutine(RaiseExp(exp, 0.99f, duration));
            level++;
            SoundManager.Get().PlaySfx(UISfx.DUNGEON_LEVELUP);
            exp = 0;
            ShowLevel(level);
            PlayTweenEffects();
            psEffect.Play();
        }

        if (level == MAX_LEVEL)
        {
            ShowExp(1);
        }
        else
            if (finalExpPercent >= 0)
            {
                // The final fill time scales with the distance: a final value of 0.5 reached from
                // 0 with duration 2 takes 1 second.
                StartCoroutine(RaiseExp(exp, finalExpPercent, (finalExpPercent - exp) * duration));
            }
    }

    IEnumerator RaiseExp(float from, float to, float duration)
    {
        float value = from;
        // delta spreads the gap over duration/0.02 steps, so 0.2 to 0.8 in 1 second is 50 steps of
        // 0.012; the value is then snapped to the target.
        float delta = (to - from) / (duration / TWEEN_DELTA_TIME);

        while (value < to)
        {
            yield return new WaitForSeconds(TWEEN_DELTA_TIME);
            value += delta;
            ShowExp(value);
        }

        value = to;
        ShowExp(value);
    }

    void PlayTweenEffects()
    {
        for (int i = 0; i < lvUpTweens.Length; i++)
        {
            // For auto animation of UITweener
            lvUpTweens[i].ResetToBeginning();
            lvUpTweens[i].PlayForward();
        }
    }
}
