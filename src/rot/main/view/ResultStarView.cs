/*
 * Animates one result star. Its tweens share the configured duration and delay, the first tween's
 * finish plays the particle child, and each time the star is enabled it plays the star sound after
 * the delay.
 */
using UnityEngine;
using System.Collections;

namespace rot.main.view
{
public class ResultStarView : MonoBehaviour
{

	ParticleSystem eff;
	UITweener[] tweens;

	public float duration = 0.25f;
	public float delay;

	void Awake()
	{
        eff = transform.GetChild(0).particleSystem;
		tweens = GetComponents<UITweener>();

        // chaining modify bug star move and plays effect twice
        tweens[0].onFinished.Add(new EventDelegate(ActivateEffect));
		
		for(int i = 0; i < tweens.Length; i++)
		{
			tweens[i].duration = duration;
			tweens[i].delay = delay;
		}
	}

    void OnEnable()
    {
        StartCoroutine(DelaySound());
    }

    void ActivateEffect()
    {
        eff.Play();
    }

    IEnumerator DelaySound()
    {
        yield return new WaitForSeconds(delay);
        SoundManager.Get().PlaySfx(UISfx.DUNGEON_STAR);
    }
	
    public float GetTotalDuration ()
    {
        // ResultTitleFrameView uses this total to time its end signal.
        return delay + duration;
    }
}
}
