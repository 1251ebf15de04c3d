/*
 * Shows the player's active title buffs as a row of item views. If the ranking system is disabled
 * in config, Awake deactivates the object and creates nothing. Otherwise it adds one item per
 * RankingTabType value. Items are filled one frame after each enable, and again on Refresh, which
 * RankingTitleBuffMediator wires to the refresh signal. Show pairs the titles from GetTitles with
 * items by index and hides the rest.
 */
using rot.config;
using rot.main.telvodexager;
using drataTo.Utils.Core;
using strange.extensions.mediation.impl;
using System.Collections;
using UnityEngine;

namespace rot.main.view
{
    public class RankingTitleBuffView : View
    {
        public UITable container;

        RankingTitleBuffItemView[] itemViews;
        
        protected override void Awake()
        {
            base.Awake();

            if (!Service.Get<ConfigManager>().GetConstantConfig().enableRankingSystem)
            {
                NGUITools.SetActive(gameObject, false);
                // Returning here leaves itemViews unset, so the item setup below runs only when
                // the ranking system is enabled.
                return;
            }

            // prefabs
            int count = System.Enum.GetValues(typeof(RankingTabType)).Length;
            GameObject prefab = Resources.Load<GameObject>("GUIPrefabs/Ranking/RankingTitleBuffItemView");
            for (int i = 0; i < count; i++)
            {
                NGUITools.AddChild(container.gameObject, prefab);
            }

            // Passing true includes inactive items, so items hidden earlier are still collected.
            itemViews = GetComponentsInChildren<RankingTitleBuffItemView>(true);
        }

        void OnEnable()
        {
            StartCoroutine(Delay());
        }

        IEnumerator Delay()
        {
            // Waits one frame after enabling before reading the cache and showing items.
            yield return null;
            Show();
        }
        
        // SIGNALS
        public void Refresh()
        {
            Show();
        }

        // PRIVATE
        void Show()
        {
            RankingTitleData[] titles = GetTitles();
            for (int i = 0; i < itemViews.Length; i++)
            {
                // GetTitles returns a single entry, so only item 0 can be shown. With three tab
                // types, items 1 and 2 are hidden.
                if (i < titles.Length)
                {
                    // active view
                    itemViews[i].Show(titles[i]);
                }
                else
                {
                    // hide view
                    itemViews[i].Hide();
                }
            }
        }

        RankingTitleData[] GetTitles()
        {
            // Wraps the user's current title in a one-element array, so at most one buff shows.
            return new RankingTitleData[] { Service.Get<RankingCacheData>().GetUserCurrentTitle() };
        }
    }
}
