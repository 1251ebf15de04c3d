/*
 * Draws one floor entry in the tower list: its label, an alternating background, a flag, the
 * friends on that floor, and its lock and selection state. Tower changes recompute the lock, which
 * greys out the entry and hides its label and mark. Floor changes decide whether this entry is the
 * selected one. Clicking an entry that is not selected dispatches a floor-change signal for its
 * floor.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class ToDFloorView : View
{
    public UISprite bg;
    public UILabel lb_name;
    public UITable table_friend;
    public UISprite selected_sprite;
    public UISprite sp_mark;
    public UISprite sp_flag;

    public UITexture[] friends;

    int floor;
    int currentTower;
    bool isSelect;
    bool isLock;
    /// <summary>
    /// The grey is also partly transparent, to dim locked floors, while the white is fully opaque.
    /// </summary>
    readonly UnityEngine.Color32 COLOR_GRAY = new UnityEngine.Color32(150, 150, 150, 175);
    readonly UnityEngine.Color32 COLOR_WHITE = new UnityEngine.Color32(255, 255, 255, 255);

    
    bool firstTime = true;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick += OnClickFloor;
    }

    void PlayTween()
    {
        // Besides applying the look, this stores the lock state for SetSelectSprite to use later.
        isLock = Service.Get<TowerOfDevilsManager>().IsLockFLoor(currentTower, floor);

        if (isLock)
        {
            OnLock();
        }
        else
        {
            UnLock();
        }
    }

    public void Init(int floor, int currentTower, int currentFloor)
    {
        lb_name.text = floor + "F";
        this.floor = floor;

        // The tower is set before the floor and the friend list, because both the lock check and
        // the friend lookup read currentTower.
        OnChangeTower(currentTower);
        OnChangeFloor(currentFloor);
        // Friends are filled in only here, so later tower or floor signals do not change them.
        ShowFriend();

        string spriteName = this.floor % 2 == 0 ? "floor_bg_1" : "floor_bg_2";
        bg.spriteName = spriteName;

        // Floors 6, 12, 18 and so on get the flag.
        bool isFlagFloor = this.floor % 6 == 0;
        NGUITools.SetActive(sp_flag.gameObject, isFlagFloor);
    }

    public void OnChangeTower(int tower)
    {
        currentTower = tower;
        PlayTween();
    }

    public void OnChangeFloor(int currentFloor)
    {
        // This entry is selected only when the current floor matches its own floor number.
        if (currentFloor == floor)
        {
            if (!isSelect)
                isSelect = true;
        }
        else
        {
            isSelect = false;
        }

        SetSelectSprite();
    }

    public void QuickMoveToFloor(int[] arr)
    {
        OnChangeTower(arr[0]);
        OnChangeFloor(arr[1]);
    }

    void OnClickFloor(GameObject o)
    {
        // Clicking the entry that is already selected does nothing.
        if (!isSelect)
        {
            Service.Get<SignalManager>().changeToDFloorSignal.Dispatch(floor);
        }
    }

    void SetSelectSprite()
    {
        NGUITools.SetActive(selected_sprite.gameObject, isSelect);

        // A selected floor shows its mark and label even when it is locked. An unselected, locked
        // floor has its lock look applied again. An unselected, unlocked floor keeps its current
        // look.
        if (isSelect)
        {
            NGUITools.SetActive(sp_mark.gameObject, true);
            NGUITools.SetActive(lb_name.gameObject, true);
        }
        else if (isLock)
        {
            OnLock();
        }
    }

    void OnLock()
    {
        NGUITools.SetActive(sp_mark.gameObject, false);
        NGUITools.SetActive(lb_name.gameObject, false);
        bg.color = COLOR_GRAY;
    }

    void UnLock()
    {
        NGUITools.SetActive(sp_mark.gameObject, true);
        NGUITools.SetActive(lb_name.gameObject, true);
        bg.color = COLOR_WHITE;
    }

    void ShowFriend()
    {
        for (int i = 0; i < friends.Length; i++)
            NGUITools.SetActive(friends[i].transform.parent.gameObject, false);

        // The friend lookup uses this entry's own floor, not the selected floor.
        List<FriendData> friendList = Service.Get<FriendTelvoDexager>().GetFriendInTower(currentTower, floor);
        int showCount = System.Math.Min(friends.Length, friendList.Count);
        for (int i = 0; i < showCount; i++)
        {
            NGUITools.SetActive(friends[i].transform.parent.gameObject, true);
            Utils.GetAvatar(friendList[i].avatar, friends[i]);
        }
    }

    public int GetFloor()
    {
        return floor;
    }

}
