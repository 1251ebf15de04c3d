/*
 * Shows avatars of friends who are on the currently selected tower floor, and opens a friend's
 * info popup when one of them is clicked. The view keeps the tower and floor it was last told
 * about. Only a floor change redraws the list, so callers set the tower before the floor.
 */
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using UnityEngine;

public class ToDFloorChallengerListView : View
{
    public UITexture[] avatars;
    int currentFloor;
    int currentTower;


    void Awake()
    {
        for (int i = 0; i < avatars.Length; i++)
        {
            // Every avatar gets the same click handler, and ShowInfo works out which friend was
            // clicked by comparing the sender with each avatar in turn.
            UIEventListener.Get(avatars[i].gameObject).onClick += ShowInfo;
        }
    }

    public void Init(int tower, int floor)
    {
        ChangeTower(tower);
        ChangeFloor(floor);
    }

    public void ChangeFloor(int floor)
    {
        currentFloor = floor;
        ShowChallengerList();
    }

    /// <summary>
    /// Stores the tower without redrawing, so a redraw waits for the ChangeFloor call that follows.
    /// </summary>
    public void ChangeTower(int tower)
    {
        currentTower = tower;
    }

    /// <summary>
    /// Expects the tower at index 0 and the floor at index 1.
    /// </summary>
    public void QuickMoveToFloor(int[] arr)
    {
        ChangeTower(arr[0]);
        ChangeFloor(arr[1]);
    }

    void ShowChallengerList()
    {
        //hide
        for (int i = 0; i < avatars.Length; i++)
            NGUITools.SetActive(avatars[i].transform.parent.gameObject, false);

        List<FriendData> friends = Service.Get<FriendTelvoDexager>().GetFriendInTower(currentTower, currentFloor);
        // With 5 avatar slots and 3 friends, slots 0 to 2 are shown and slots 3 and 4 stay hidden.
        int showCount = System.Math.Min(avatars.Length, friends.Count);
        for (int i = 0; i < showCount; i++)
        {
            NGUITools.SetActive(avatars[i].transform.parent.gameObject, true);
            Utils.GetAvatar(friends[i].avatar, avatars[i]);
        }
    }

    void ShowInfo(GameObject o)
    {
        // The list is fetched again here, and the index of the clicked avatar selects the friend,
        // so this relies on the list keeping the order it had when the slots were filled.
        List<FriendData> friends = Service.Get<FriendTelvoDexager>().GetFriendInTower(currentTower, currentFloor);
        EventDelegate.Callback visitHero = delegate
        {
            Service.Get<GoToTakenPlaceManager>().OnClick(GoToTakenPlaceManager.TOWER, null);
        };

        EventDelegate confirm = new EventDelegate(visitHero);

        for (int i = 0; i < avatars.Length; i++)
        {
            if (avatars[i].gameObject == o)
            {
                Service.Get<SignalManager>().showFriendInfoSignal.Dispatch(friends[i], confirm);
                break;
            }
        }
    }
}
