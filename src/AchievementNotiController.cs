/*
 * Drives a sliding achievement banner. Init records the banner's current position as the shown
 * spot and a point 450 units to the left as the hidden spot on the position tween. Show fills a
 * bracketed tab label and the title, then plays the tween in reverse toward the shown spot, and
 * Hide plays it forward.
 */
using UnityEngine;
using rot.main.config;

public class AchievementNotiController : MonoBehaviour
{
    public UILabel achievementType;
    public UILabel title;
    public UIPlayTween notiTween;
    public TweenPosition tweenPos;
    public UISprite noti;
    private Vector3 hidePos;
    private bool isInit = false;

    public void Init()
    {
        if (isInit)
        {
            return;
        }

        isInit = true;
        SetNotificationTweenPos(noti.transform.localPosition, noti.transform.localPosition - new Vector3(450, 0, 0));
    }

    public void ShowAchievementNotification(AchievementTabType type, string title)
    {
        // A tab type not listed here leaves the label text as it was.
        switch (type)
        {
            case AchievementTabType.Daily:
                achievementType.text = "[" + Localization.Get("DAILY_UPCASE") + "]";
                break;
            case AchievementTabType.Weekly:
                achievementType.text = "[" + Localization.Get("WEEKLY_UPCASE") + "]";
                break;
            case AchievementTabType.Monthly:
                achievementType.text = "[" + Localization.Get("MONTHLY_UPCASE") + "]";
                break;
            case AchievementTabType.Lifetime:
                achievementType.text = "[" + Localization.Get("ACHIEVEMENT_UPCASE") + "]";
                break;
        }

        this.title.text = title;
        // The tween endpoints are unset before Init, so the banner only moves once it has been
        // initialized.
        if (isInit)
        {
            notiTween.Play(false);
        }
        Utils.CheckAndLoadAllAtlasInObject(gameObject);
    }

    public void HideAchievementNotification()
    {
        if (notiTween != null)
        {
            // Hiding initializes on demand so that the tween has endpoints before it plays.
            if (!isInit)
            {
                Init();
            }
            notiTween.Play(true);
        }
    }

    public void SetNotificationTweenPos(Vector3 fromPos_show, Vector3 toPos_hide)
    {
        this.tweenPos.from = fromPos_show;
        this.tweenPos.to = toPos_hide;
    }
}
