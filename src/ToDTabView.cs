/*
 * One tab in the tower selector. It shows the tower title, or a lock icon while the tower is
 * locked. Selecting the tab dispatches a tower change, and the tower-change signal switches the
 * toggle on for the matching tab only. Tapping the mask shows a tooltip with the unlock level, or
 * a coming-soon message when the tower is not enabled.
 */
using System.Collections;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;

public class ToDTabView : View
{
    const string ICON_LOCK = " icon_lock";

    public UILabel tittle;
    public UISprite icon_lock;
    public UnityEngine.GameObject mask;

    UIToggleVer2 toggleVer2;

    int towerID;

    void Awake()
    {
        toggleVer2 = GetComponent<UIToggleVer2>();
        UIEventListener.Get(gameObject).onClick += OnClickTab;
        UIEventListener.Get(mask).onClick += ClickMask;
    }

    void OnEnable()
    {
        // The coroutine is started on a separate coroutine runner rather than on this component.
        RotCoroutiner.StartCoroutine(Delay());
    }

    IEnumerator Delay()
    {
        // Waits one frame, so the lock state and title are read after the rest of that frame's
        // setup has run.
        yield return null;

        bool isLock = IsLock();

        NGUITools.SetActive(tittle.gameObject, !isLock);
        NGUITools.SetActive(icon_lock.gameObject, isLock);

        tittle.text = LocalizationText.TOWER_UPCASE + " " + towerID;
    }

    public void Init(int towerID)
    {
        this.towerID = towerID;

        tittle.text = LocalizationText.TOWER_UPCASE + " " + this.towerID;
    }

    public void SetCurrentTower(int currentTower)
    {
        // Only the tab whose ID matches the current tower is switched on; every other tab is
        // switched off.
        if (towerID == currentTower)
        {
            toggleVer2.value = true;
        }
        else
        {
            toggleVer2.value = false;
        }
    }

    void OnClickTab(UnityEngine.GameObject o)
    {
        // Locked towers ignore taps on the tab itself.
        if (!IsLock())
        {
            Service.Get<SignalManager>().changeToDTowerSignal.Dispatch(towerID);
        }
    }

    void ClickMask(UnityEngine.GameObject o)
    {
        string text = string.Empty;
        if (Service.Get<TowerOfDevilsManager>().IsEnableTower(towerID))
        {
            ConstantConfig constantConfig = Service.Get<ConfigManager>().GetConstantConfig();
            // Tower IDs start at 1, so tower 1 reads unlock level index 0.
            text = string.Format(LocalizationText.BATTLE_MENU_LOCK, constantConfig.towerUnlockLevel[towerID - 1]);
        }
        else
        {
            text = LocalizationText.BATTLE_MENU_COMMING_SOON;
        }

        Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter(text, UnityEngine.Vector3.zero, o, 3));
    }

    bool IsLock()
    {
        return Service.Get<TowerOfDevilsManager>().IsLockTower(towerID);
    }
}
