/*
 * Handles one achievement popup tab button. Init stores the popup and subscribes, so Init must run
 * before any click, and each click reopens the popup on this tab's type.
 */
using rot.main.view;
using UnityEngine;
using rot.main.config;

public class AchievementTabView : MonoBehaviour
{
    public AchievementTabType curTab;

    public ButtonView tabButton;
    public UIToggleVer2 tabToggle;
    public GameObject notifyObject;

    AchievementPopup achievementPopup;

    public void Init(AchievementPopup achievementPopup)
    {
        this.achievementPopup = achievementPopup;
        tabButton.clickSignal.AddListener(OpenAchievementTab);
    }

    public void OpenAchievementTab()
    {
        achievementPopup.Show(curTab);
    }

    public void OnDestroy()
    {
        tabButton.clickSignal.RemoveListener(OpenAchievementTab);
    }
}
