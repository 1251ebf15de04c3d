/*
 * Holds a fixed pool of current-leaderboard rows and fills them from ArenaCacheData. Awake creates
 * the row prefab 50 times as hidden children, then collects every row component under this object.
 * Show activates the table and picks the global or friend list by leaderboard type. ShowRank
 * resets the scroll view and anchors, fills rows with data and their index, hides the rest and
 * lets the grid lay them out.
 */
using rot.telvoDexager;
using drataTo.Utils.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using rot.main.signals;
using rot.main.telvodexager;
using rot.config;

namespace rot.main.view
{

    public class CurrentLeaderboardTableView : MonoBehaviour
    {
        public UIScrollView ScrollView;

        private CurrentLeaderboardRowView[] currentleaderboardRowViews;
        /// <summary>
        /// Caps the pool, so a list longer than 50 entries shows only its first 50.
        /// </summary>
        private int MAX_USER = 50;
        void Awake()
        {
            GameObject row = Resources.Load<GameObject>("GUIPrefabs/Arena/CurrentLeaderBoardRowView");
            for (int i = 0; i < MAX_USER; i++)
            {
                GameObject rowView = NGUITools.AddChild(gameObject, row);
                rowView.GetComponent<CurrentLeaderboardRowView>().Hide();
            }
            // Inactive children must be included because every row was just hidden.
            currentleaderboardRowViews = GetComponentsInChildren<CurrentLeaderboardRowView>(true);
        }
        public void Show(LeaderBoardType leaderBoardType)
        {

            NGUITools.SetActive(gameObject, true);
            switch (leaderBoardType)
            {
                case LeaderBoardType.ARENA_ALL:
                    ShowArenaAll();
                    break;
                case LeaderBoardType.ARENA_FRIEND:
                    ShowArenaFriend();
                    break;
                // Other types only activate the table and leave the rows as they were.
                default:
                    break;
            }
        }


        private void ShowArenaAll()
        {
            ArenaCacheData cacheData = Service.Get<ArenaCacheData>();
            ShowRank(cacheData.GetCurrentLeaderBoardGlobal());
        }

        private void ShowRank(List<WrapContentData> datas)
        {
            ScrollView.ResetPosition();
            UIGrid grid = GetComponent<UIGrid>();
            grid.GetComponent<UIWidget>().ResetAndUpdateAnchors();
            for (int i = 0; i < currentleaderboardRowViews.Length; i++)
            {
                // Every row is first shifted 1000 units down; grid.Reposition at the end sets the
                // final positions.
                currentleaderboardRowViews[i].transform.localPosition -= new Vector3(0, 1000f, 0);
            }
            for (int i = 0; i < currentleaderboardRowViews.Length; i++)
            {
                // With 12 entries, rows 0-11 get the entries and indices 0-11, and the remaining
                // rows are hidden.
                if (i < datas.Count)
                {
                    currentleaderboardRowViews[i].Show(datas[i],i);
                    continue;
                }
                currentleaderboardRowViews[i].Hide();
            }
            grid.Reposition();

        }

        private void ShowArenaFriend()
        {
            ArenaCacheData cacheData = Service.Get<ArenaCacheData>();
            ShowRank(cacheData.GetCurrentLeaderBoardFriend());
        }

        private void InitRowView(int count)
        {
            for(int i = 0; i < currentleaderboardRowViews.Length; i++)
            {
                if(i < count)
                {
                    currentleaderboardRowViews[i].Hide();
                    currentleaderboardRowViews[i].Show();
                    continue;
                }
                currentleaderboardRowViews[i].Hide();
            }
            if(count == 0)
            {
                Service.Get<SignalManager>().showTooltipAtPositionSignal.Dispatch(new ShowTooltipAtPositionParameter("No data!", new Vector3(0, 26f, 0), null));
            }


        }

        public void Hide()
        {
            NGUITools.SetActive(gameObject, false);
        }
    }
}
