/*
 * Holds the selection for a hero combine (first hero, second hero and scroll, all as collect ids)
 * and derives the scroll requirements and discounts from config and the user's collection.
 * Requirements come from the first hero's advance grade. The discount percent depends on how many
 * of the two chosen heroes the selected scroll contains. Observers subscribe per int update type.
 * SetCombineScroll notifies those subscribed to COMBINE_SCROLL_SELECTED, and the setters also fire
 * tutorial keys.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot;
using rot.net;
using rot.tools;
using UnityEngine;

public class HeroCombineManager : Observable<HeroCombineManager>
{

    int firstHero;
    int secondHero;
    int scrollCollectID;

    public HeroCombineManager ()
    {
        Service.Set<HeroCombineManager> (this);
    }

    public void SetFirstHero (int collectID)
    {
        firstHero = collectID;
    }

    public void SetSecondHero (int secondHero)
    {
        this.secondHero = secondHero;
        // Only the second hero and the scroll advance the tutorial; setting the first hero
        // notifies nobody.
        Service.Get<TutorialManager> ().Dispatch (TutorialKey.ADD_COMBINE_MATERIAL);
    }

    public void SetCombineScroll (int scrollCollectID)
    {
        this.scrollCollectID = scrollCollectID;
        NotifyObservers (UpdateType.COMBINE_SCROLL_SELECTED.GetHashCode ());
        Service.Get<TutorialManager> ().Dispatch (TutorialKey.ADD_COMBINE_SCROLL_MATERIAL);
    }

    public int GetFirstHero ()
    {
        return firstHero;
    }

    public int GetSeconHero ()
    {
        return secondHero;
    }

    public int GetCombineScroll ()
    {
        return scrollCollectID;
    }
    public List<int> GetCombineResultId()
    {
        // The result depends on both the scroll and the first hero, since the result star comes
        // from the first hero's grade requirements.
        CombineScrollCollectData scroll = GetCombineScrollCollectData();
        CombineScrollInfo scrollInfo = config.GetCombineScrollInfo(scroll.ID);
        return scrollInfo.GetResultId(GetCombineResultStar());
    }
    
    #region private method
    public CombineScrollCollectData GetCombineScrollCollectData ()
    {
        return Service.Get<UserCollectData> ().GetCombineScrollCollectData (this.scrollCollectID);
    }

    /// <summary>
    /// Checks only that a second hero is chosen, that is, a collect id above 0; the scroll is not
    /// checked here.
    /// </summary>
    public bool CheckCombine (ref string error)
    {
        if (secondHero <= 0)
        {
            error = LocalizationText.NEED_TWO_HERO;
            return false;
        }
        return true;
    }

    /// <summary>
    /// The first hero is kept, so a reset combine can reuse it with a new second hero and scroll.
    /// </summary>
    public void Reset ()
    {
        this.scrollCollectID = 0;
        this.secondHero = 0;
    }

    /// <summary>
    /// Fetched from Service on every access rather than cached.
    /// </summary>
    private CombineScrollConfig config
    {
        get
        {
            return Service.Get<ConfigManager> ().GetCombineScrollConfig ();
        }
    }

    public int GetCombineResultStar ()
    {
        CombineScrollRequirements requirements = GetCombineScrollRequirements ();
        // Returns 0 when config has no requirements for the first hero's grade.
        return requirements != null ? requirements.resultHeroStar : 0;
    }

    public int GetScollRequire ()
    {
        CombineScrollRequirements requirements = GetCombineScrollRequirements ();
        return requirements.requiredCount;
    }

    public int GetScrollRequireWithDiscount ()
    {
        // For example, if 7 scrolls are required and the discount is 20 percent, GetScrollDiscount
        // gives 1, so 6 are needed.
        return GetScollRequire () - GetScrollDiscount ();
    }

    public int GetScrollDiscountPercent ()
    {
        // Counts 0, 1 or 2 matching heroes, and that count picks the discount row. A missing row
        // means no discount.
        int discountNumber = 0;
        if (IsMaterialMatched (firstHero))
        {
            discountNumber ++;
        }

        if (IsMaterialMatched (secondHero))
        {
            discountNumber ++;
        }

        CombineScrollDiscount discount = config.GetCombineScrollDiscount (discountNumber);
        return discount != null ? discount.discount : 0;
    }

    public int GetScrollDiscount ()
    {
        // The cast truncates toward zero, so 50 percent of 5 required gives 2, not 3.
        return (int) (GetScrollDiscountPercent () / 100f * GetScollRequire ());
    }

    private bool IsMaterialMatched (int collectID)
    {
        // Returns false when either the hero or the scroll cannot be found in the user's
        // collection.
        CombineScrollCollectData scroll = GetCombineScrollCollectData ();
        HeroCollectData hero = Service.Get<UserCollectData> ().GetHeroCollectData (collectID);
        if (hero != null && scroll != null)
        {
            CombineScrollInfo info = scroll.GetScrollInfo ();
            return info.IsScrollContains (hero.ID);
        }
        return false;
    }

    private CombineScrollRequirements GetCombineScrollRequirements ()
    {
        // Relies on firstHero being the collect id of a hero the user owns.
        HeroCollectData collectData = Service.Get<UserCollectData> ().GetHeroCollectData (firstHero);
        HeroAdvanceStats advanceStat = Service.Get<ConfigManager> ().GetHeroConfig ().FindHeroAdvanceStats (collectData.ID);
        return config.GetCombineScrollRequirements (advanceStat.grade);
    }
    #endregion //private method

    /// <summary>
    /// Maps each observer to the set of update types it wants; the HashSet ignores a type added
    /// twice.
    /// </summary>
    Dictionary<Observer<HeroCombineManager>, HashSet<int>> observers = new Dictionary<Observer<HeroCombineManager>, HashSet<int>> ();

    public void AddObserver (Observer<HeroCombineManager> observer, int type)
    {
        if (observers.ContainsKey (observer))
        {
            observers [observer].Add (type);
        }
        else
        {
            HashSet<int> subscribeSet = new HashSet<int> ();
            subscribeSet.Add (type);
            observers.Add (observer, subscribeSet);
        }
    }

    public void RemoveObserver (Observer<HeroCombineManager> observer)
    {
        observers.Remove (observer);
    }

    public void NotifyObservers (int type)
    {
        // Enumerates the dictionary directly, so an observer that adds or removes observers inside
        // UpdateObserver changes it mid-loop, and the loop throws InvalidOperationException.
        foreach (KeyValuePair<Observer<HeroCombineManager>, HashSet<int>> subscriber in observers)
        {
            if (subscriber.Value.Contains (type))
            {
                subscriber.Key.UpdateObserver (this, type);
            }
        }
    }
}
