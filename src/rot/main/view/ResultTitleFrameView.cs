/*
 * Drives the result title. Init caches the wing tweens and star views and staggers the star
 * delays. SetStar shows the earned stars and sets a countdown, which Update runs down to dispatch
 * the animation-end signal once. SetResult switches the sprites and decorations between victory
 * and loss.
 */
using UnityEngine;
using drataTo.Utils.Core;

namespace rot.main.view
{
public class ResultTitleFrameView : MonoBehaviour
{
	public UILabel timeLb;
	public UISprite titleSprite;
	public UISprite resultSprite;
	public UISprite[] wingSprite;
	
	public GameObject winDeco;
	public GameObject loseDeco;
	
	public string winSName;
	public string loseSName;
	public string suffix;
	
	private UITweener[] wingTween;
	private ResultStarView[] resultStarViews;
	private float animDuration;
	
	public void Init()
	{
		wingTween = new UITweener[wingSprite.Length];
		for(int i = 0; i < wingTween.Length; i++)
		{
			wingTween[i] = wingSprite[i].GetComponent<UITweener>();
		}
		resultStarViews = GetComponentsInChildren<ResultStarView>(true);

        for (int i = 0; i < resultStarViews.Length; i++)
        {
            // Stars start 0.4 s apart, so three stars start at 0.4, 0.8 and 1.2 s.
            resultStarViews[i].delay = (i + 1) * 0.4f;
        }

		animDuration = 0;
	}
	
	public void SetStar(int star)
	{
        for (int i = 0; i < resultStarViews.Length; i++)
		{
            NGUITools.SetActive(resultStarViews[i].gameObject, i < star);

            // The countdown takes the longest star, hidden ones included: with delay 1.2 and the
            // default 0.25 duration, the signal fires after 1.45 s even for zero stars.
            float duration = resultStarViews[i].GetTotalDuration();
            if (animDuration < duration)
            {
                animDuration = duration;
            }
		}
	}
	
	public void SetResultStar(int value)
	{
		SetResult(value > 0 ? true : false);
	}
	
	public void SetResult(bool value)
	{
		if(value)
		{
			resultSprite.spriteName = winSName + suffix;
			resultSprite.MakePixelPerfect();
			// The wings animate only on a win.
			ActivateWings();
		}
		else
		{
			resultSprite.spriteName = loseSName + suffix;
			resultSprite.MakePixelPerfect();
		}
		
		SetSprites(value);
		
		if(winDeco != null)
		{
			winDeco.SetActive(value);
		}
		
		if(loseDeco != null)
		{
			loseDeco.SetActive(!value);
		}
	}
	
	public void SetTimeLabel(string value)
	{
		timeLb.text = value;
	}
	
	private void SetSprites(bool value)
	{
		// Title names take the suffix and wing names do not, so a win gives frame-victory plus the
		// suffix, and wing-win.
		string titleSName = "frame-" + (value? "victory":"lose") + suffix;
		string wingSName = "wing-" + (value? "win":"lose");
		
		titleSprite.spriteName = titleSName;
		
		for(int i = 0; i < wingSprite.Length; i++)
		{
			wingSprite[i].spriteName = wingSName;
		}
	}
	
	private void ActivateWings()
	{
		for(int i = 0; i < wingTween.Length; i++)
		{
			wingTween[i].ResetToBeginning();
			wingTween[i].PlayForward();
		}
     }

    void Update()
    {
        if(animDuration > 0)
        {
            animDuration -= Time.deltaTime;
            // Firing only when the value crosses zero makes the signal go out once per countdown.
            if(animDuration <= 0)
            {
                OnAnimationEnd();
            }
        }

    }

    void OnAnimationEnd()
    {
        Service.Get<rot.main.telvodexager.SignalManager>().onResultTitleAnimEndSignal.Dispatch();
    }
}
}
