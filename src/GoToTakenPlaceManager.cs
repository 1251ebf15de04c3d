/*
 * Sends the player to a configured place, given by an integer id looked up in TakenPlaceConfig.
 * OnClick dispatches at once when the place's scene is already the current scene. Otherwise it
 * stores the dispatch in onFinishChangeScene, fires a scene-load signal, and lets
 * OnFinishChangeScene run the stored call once the scene change reports back. Dispatch starts one
 * coroutine per place key; each waits a frame and then signals the matching UI. Dispatch then
 * starts DispatchGoToGetherSignal, which blocks input briefly and fires the caller's optional
 * signal. signalTogether and onFinishChangeScene are instance state, so a second OnClick before
 * the first finishes replaces both.
 */
using System.Collections.Generic;
using drataTo.Utils.Core;
using rot.config;
using rot.main.telvodexager;
using rot.net;
using rot.tools;
using rot.main.hopscotchX;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

public class GoToTakenPlaceManager
{

    /// <summary>
    /// These are public static fields, not const, so any code can reassign them, and they cannot
    /// serve as switch case labels.
    /// </summary>
    public static int WORLDMAP = 1;  // it's dungeon but In db does not have grade and finishing campaign
    public static int TOWER = 336; 
    public static int SHOP_GOLD = 318;
    public static int TOWER_SHOP = 319;
    public static int HERO_ITEM = 320;
    public static int DEVIL_MARBLE = 322;
    public static int SHOP_DRAW = 321;
    public static int FRIEND = 333;
    public static int DEFENSE_MODE = 334;
    public static int DEVIL_SIEGE_BATTLE = 335;
    public static int ARENA = 337;
    public static int OFFLINE_MODE = 698;
    public static int ARENA_SHOP = 699; // not use this value it a huge in db but it use in menu
    public static int SECRET_SHOP = 700;
    public static int CAMPAIGN_MENU = 716;
    public static int BATTLE_MENU = 717;
    public static int CRUSADE = 701;
    // New
    public static int EQUIPMENT = 718;
    public static int DAILY_BOSS = 719;
    public static int GUILD_HOME_TOWN = 720;
    public static int MAIN = 721;
    public static int GUILD_MAP = 722;
    public static int CRUSADE_SHOP = 731;
    public static int HOPSCOTCHX = 732;
    public static int DAILY_BOSS_BRIEFING = 733;

    /// <summary>
    /// Fetched once in the constructor, so ConfigManager must be registered with Service before
    /// this manager is built.
    /// </summary>
    TakenPlaceConfig config;

    public GoToTakenPlaceManager ()
    {
        Service.Set<GoToTakenPlaceManager> (this);
        config = Service.Get<ConfigManager> ().GetTakenPlaceConfig ();
    }

    // private Signal for together change scene process
    Signal signalTogether;

    /// <summary>
    /// The deferred dispatch for a click whose target scene differs from the current one. It is
    /// null whenever no scene change is pending.
    /// </summary>
    EventDelegate onFinishChangeScene;

    #region public method
    public void OnClick (int placeID, Signal signalToGether = null)
    {
        // Replaces any signal left by an earlier click that has not reached
        // DispatchGoToGetherSignal yet.
        signalTogether = signalToGether;
        TakenPlaceInfo info = config.GetTakenPlaceInfo(placeID);
        // Cleared on every click so that a callback from an earlier, unfinished scene change
        // cannot run this click's target twice or run a stale target.
        this.onFinishChangeScene = null;
        // A match on the current scene skips loading entirely and dispatches synchronously.
        if (info.GetScene () == Service.Get<GameStaticData> ().currentScene)
        {
            Dispatch(info);
        }
        else
        {
            // The lambda captures info, so the place chosen now is dispatched later, when
            // OnFinishChangeScene runs.
            this.onFinishChangeScene = new EventDelegate(() => {
            Dispatch(info);
            });
            // Only these five scenes fire a load signal. For any other scene nothing loads, but
            // the deferred dispatch stays set until OnFinishChangeScene is next called.
            switch (info.GetScene ())
            {
                case SceneType.MAIN:
                    Service.Get<SignalManager>().loadMainSceneSignal.Dispatch();
                    break;
                case SceneType.WORLDMAP:
                    Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
                    break;
                case SceneType.CRUSADE_MAP:
                    Service.Get<SignalManager>().loadSceneCrusadeMapSignal.Dispatch();
                    break;
                case SceneType.GUILD_HOME_TOWN:
                    Service.Get<SignalManager>().goToGuildHomeTownSignal.Dispatch();
                    break;
                case SceneType.GUILD_MAP:
                    Service.Get<SignalManager>().loadSceneGuildMapSignal.Dispatch();
                    break;
            }
        }


    }
    #endregion

    #region private method
    /**
     * dispatch signal depend on takenplace type
     */
    void Dispatch (TakenPlaceInfo info)
    {
        // Each branch starts its coroutine through RotCoroutiner. MAIN and GUILD_MAP, and any key
        // not listed, start none, so for them the click only changes scene and fires the together
        // signal.
        switch (info.GetKey ())
        {
            case TakenPlaceKey.DUNGEON:
                RotCoroutiner.StartCoroutine (GoToDungeon (info));
                break;
            case TakenPlaceKey.HERO_ITEM:
                RotCoroutiner.StartCoroutine (GoToHeroItem (info));
                break;
            case TakenPlaceKey.SHOP_GOLD:
                RotCoroutiner.StartCoroutine (ShopGold (info));
                break;
            case TakenPlaceKey.TOWER:
                RotCoroutiner.StartCoroutine (GoToTower (info));
                break;
            case TakenPlaceKey.TOWER_SHOP:
                RotCoroutiner.StartCoroutine (GoToTowerShop (info));
                break;
            case TakenPlaceKey.SHOP_DRAW:
                RotCoroutiner.StartCoroutine (ShopDraw (info));
                break;
            case TakenPlaceKey.DEVIL_MARBLE:
                RotCoroutiner.StartCoroutine (DevilMarble ());
                break;
            case TakenPlaceKey.FRIEND:
                RotCoroutiner.StartCoroutine (GoToFriend ());
                break;
            case TakenPlaceKey.DEFENSE_MODE:
                RotCoroutiner.StartCoroutine (GoToDefenseMode ());
                break;
            case TakenPlaceKey.DEVIL_SIEGE_BATTLE:
                RotCoroutiner.StartCoroutine (GoToDevilSiegeBattle ());
                break;
            case TakenPlaceKey.TOWER_DEFAULT:
                RotCoroutiner.StartCoroutine (GoToTowerDefault ());
                break;
            case TakenPlaceKey.ARENA:
                RotCoroutiner.StartCoroutine (GoToArena ());
                break;
            case TakenPlaceKey.OFFLINE_MODE:
                RotCoroutiner.StartCoroutine (GoToOfflineMode ());
                break;
            case TakenPlaceKey.ARENA_SHOP:
                RotCoroutiner.StartCoroutine (GoToArenaShop ());
                break;
            case TakenPlaceKey.SECRET_SHOP:
                RotCoroutiner.StartCoroutine (GoToSecretShop ());
                break;
            case TakenPlaceKey.CRUSADE_ISLAND:
                RotCoroutiner.StartCoroutine (GoToCrusadeIsland (info));
                break;
            case TakenPlaceKey.CAMPAIGN_MENU:
                RotCoroutiner.StartCoroutine (GoToCampaignMenu ());
                break;
            case TakenPlaceKey.BATTLE_MENU:
                RotCoroutiner.StartCoroutine (GoToBattleMenu ());
                break;
            case TakenPlaceKey.EQUIPMENT:
                RotCoroutiner.StartCoroutine (GoToEquipment ());
                break;
            case TakenPlaceKey.DAILY_BOSS:
                RotCoroutiner.StartCoroutine (GoToDailyBoss (info));
                break;
            case TakenPlaceKey.GUILD_HOME_TOWN:
                RotCoroutiner.StartCoroutine (GoToGuildHomeTown ());
                break;
            case TakenPlaceKey.CRUSADE_SHOP:
                RotCoroutiner.StartCoroutine (GoToCrusadeShop ());
                break;
            case TakenPlaceKey.HOPSCOTCHX:
                RotCoroutiner.StartCoroutine (OpenHopscotchX ());
                break;
            case TakenPlaceKey.MAIN:
                break;
            case TakenPlaceKey.GUILD_MAP:
                break;
        }
        // complete changeScene process together, could be use to block view or send wait response
        RotCoroutiner.StartCoroutine (DispatchGoToGetherSignal ());
    }

    /// <summary>
    /// Runs alongside the place coroutine, not after it. The input block therefore lasts a fixed
    /// three frames, however long the place coroutine itself takes.
    /// </summary>
    System.Collections.IEnumerator DispatchGoToGetherSignal ()
    {
        // block input popup until 
        Service.Get<SignalManager>().showBlockInputPopupSignal.Dispatch(new EventDelegate ());
        // Three null yields keep input blocked across three frames. That is longer than the single
        // wait of most place coroutines, though GoToDungeon's later steps can still run after the
        // block lifts.
        yield return null;
        yield return null;
        yield return null;
        // dispacth signal
        Service.Get<SignalManager>().hideBlockInputPopupSignal.Dispatch();
        if (signalTogether != null)
        {
            // Nulled after dispatch so that one click fires the caller's signal once.
            signalTogether.Dispatch ();
            signalTogether = null;
        }
    }

    /// <summary>
    /// Runs the stored dispatch at most once. Clearing it stops a later scene change from repeating
    /// the same navigation.
    /// </summary>
    public void OnFinishChangeScene (SceneType scene)
    {
        if (onFinishChangeScene != null)
        {
            onFinishChangeScene.Execute ();
            onFinishChangeScene = null;
        }
    }

    public bool CanGoToTakenPlace (int placeID, ref string error)
    {
        bool canGo = true;
        TakenPlaceInfo info = config.GetTakenPlaceInfo (placeID);
        switch (info.GetKey ())
        {
            case TakenPlaceKey.DUNGEON:
                WorldMapData mapData = Service.Get<WorldMapData> ();
                break;
        }
        return canGo;
    }

    System.Collections.IEnumerator GoToHeroItem (TakenPlaceInfo info)
    {
        // WaitForEndOfFrame resumes at the end of the current frame, so this popup opens in the
        // same frame Dispatch ran, earlier than the null yields used by other places.
        yield return new WaitForEndOfFrame ();
        Service.Get<SignalManager>().showHeroAndItemPopupSignal.Dispatch();

    }

    /// <summary>
    /// Registers a wait with WaitResponseManager under DELAY_FOR_LOAD_UI and releases it at the end
    /// with OnServerResponse under the same key. The two calls must stay paired, or the wait is
    /// never closed.
    /// </summary>
    System.Collections.IEnumerator GoToDungeon (TakenPlaceInfo info)
    {
        // loading signal
        Service.Get<SignalManager>().loadSceneWordMapSignal.Dispatch();
        // send wait response
        Service.Get<WaitResponseManager>().OnSendRequest (WaitResponseManager.DELAY_FOR_LOAD_UI);
        // The two frames let the world map scene and its scripts set up before the dungeon and
        // region signals below are sent.
        yield return null;  // waiting for worldmap scene load complete
        yield return null;  // waiting for worldmap dependent script

        DungeonMode mode = Service.Get<GameStaticData> ().dungeonMode;
        int dungeonID = info.value1;
        // A value1 of 0 means the highest unlocked scenario in the current dungeon mode. Any other
        // value is a specific dungeon id whose configured mode may differ from the current one.
        if (info.value1 == 0)
        {
            WorldMapData mapData = Service.Get<WorldMapData> ();
            ScenarioProgress highest = mapData.GetHighestUnlockedScenario (mode);
            dungeonID = highest.scenarioId;
            //windows worldmap lose reference
            Service.Get<SignalManager>().changeScenarioModeSignal.Dispatch(mode);
        }
        else
        {
            DungeonInfo dungeonInfo = Service.Get<ConfigManager>().GetDungeonConfig().GetDungeon (dungeonID);
            // The mode is switched only when the dungeon belongs to a different mode than the one
            // already shown.
            if (Service.Get<GameStaticData> ().dungeonMode != dungeonInfo.mode)
            {
                Service.Get<SignalManager>().changeScenarioModeSignal.Dispatch(dungeonInfo.mode);
            }
        }
        // The map moves to the dungeon's region first, and then the dungeon data is loaded.
        Service.Get<SignalManager>().moveToWorldMapRegion.Dispatch(dungeonID);

        Service.Get<SignalManager>().loadDungeonDataSignal.Dispatch(dungeonID);

        // A value2 of 1 also opens the dungeon info popup, one frame after the data load was
        // signalled.
        if (info.value2 == 1)
        { // open dungeon info          
            yield return null;
            Service.Get<SignalManager>().showDungeonInfoPopupSignal.Dispatch();
        }
        yield return null;
        // send response complete, may slow
        Service.Get<WaitResponseManager>().OnServerResponse (WaitResponseManager.DELAY_FOR_LOAD_UI);
    }
    System.Collections.IEnumerator ShopGold (TakenPlaceInfo info)
    {
        yield return new WaitForEndOfFrame ();
    }

    System.Collections.IEnumerator GoToTower (TakenPlaceInfo info)
    {
        yield return new WaitForEndOfFrame ();
        Service.Get<SignalManager>().showTowerOfDevilUISignal.Dispatch();
        // A value1 of 0 only opens the tower UI. Any other value also jumps to a floor, one frame
        // later.
        if (info.value1 != 0)
        {
            yield return null;
            // value1 packs tower * 1000 + floor; for example, 3015 gives tower 3 and floor 15.
            int tower = info.value1 / 1000;
            int floor = info.value1 - tower * 1000;
            int[] pair = new int[] { tower, floor };
            Service.Get<SignalManager>().quickMoveToFloorSignal.Dispatch(pair);
        }
    }
    System.Collections.IEnumerator GoToTowerShop (TakenPlaceInfo info)
    {
        yield return new WaitForEndOfFrame ();
    }

    System.Collections.IEnumerator ShopDraw (TakenPlaceInfo info)
    {
        yield return new WaitForEndOfFrame ();
        Service.Get<SignalManager>().showDrawShopPopupSignal.Dispatch();

    }
    System.Collections.IEnumerator DevilMarble ()
    {
        yield return new WaitForEndOfFrame ();
    }

    System.Collections.IEnumerator GoToFriend ()
    {
        yield return new WaitForEndOfFrame ();
        Service.Get<SignalManager>().showFriendPopupSignal.Dispatch();
    }

    System.Collections.IEnumerator GoToDefenseMode ()
    {
        yield return new WaitForEndOfFrame ();
        Service.Get<SignalManager>().showDefenseModeUiSignal.Dispatch();
    }

    System.Collections.IEnumerator GoToTowerDefault ()
    {
        yield return new WaitForEndOfFrame ();
        Service.Get<SignalManager>().showTowerOfDevilUISignal.Dispatch();
        yield return null;
        // floor is passed by ref, so it keeps 1 unless GetHighestTowerUnlockWithFloor writes to
        // it. The pair sent is the returned tower and that floor.
        int floor = 1;
        int tower = Service.Get<TowerOfDevilsManager>().GetHighestTowerUnlockWithFloor(ref floor);
        int[] pair = new int[] { tower, floor };
        Service.Get<SignalManager>().quickMoveToFloorSignal.Dispatch(pair);
    }

    System.Collections.IEnumerator GoToDevilSiegeBattle ()
    {
        yield return new WaitForEndOfFrame ();
        Service.Get<SignalManager>().showTowerOfDevilUISignal.Dispatch();
        yield return null;
        int towerId = Service.Get<TowerOfDevilsManager>().GetHighestTowerUnlockDevil();
        // The tower is the highest one with its devil unlocked, and the target floor is fixed at
        // 25.
        int[] pair = new int[] { towerId, 25 };
        Service.Get<SignalManager>().quickMoveToFloorSignal.Dispatch(pair);
    }

    System.Collections.IEnumerator GoToArena ()
    {
        yield return new WaitForEndOfFrame ();
        Service.Get<SignalManager>().showSecondArenaPopupSignal.Dispatch();
    }

    System.Collections.IEnumerator GoToOfflineMode ()
    {
        yield return new WaitForEndOfFrame ();
        Service.Get<SignalManager>().showMyMineProgressPopupSignal.Dispatch();
    }

    System.Collections.IEnumerator GoToArenaShop ()
    {
        // A plain null yield waits for the next frame, unlike the WaitForEndOfFrame used above.
        yield return null;
        Service.Get<SignalManager>().showArenaShopPopupSignal.Dispatch();
    }

    System.Collections.IEnumerator GoToSecretShop ()
    {
        yield return null;
        Service.Get<SignalManager>().showSecretShopPopupSignal.Dispatch();
    }

    System.Collections.IEnumerator GoToCrusadeIsland (TakenPlaceInfo info)
    {
        yield return null;
        Service.Get<SignalManager>().loadSceneCrusadeMapSignal.Dispatch();
        // One frame is assumed to be enough for the crusade map scene to load before the team for
        // value1 is loaded.
        yield return null;  // waiting for crusade map scene load complete
        CrusadeMapTools.LoadCrusadeTeamToFight(info.value1);
        ButtonDelegate del = new ButtonDelegate(string.Empty, CrusadeMapTools.GetConfirmDelegate(info.value1));
        // Writes into shared GameStaticData, so the next team formation that reads
        // showTeamFormationParameter confirms with this crusade delegate.
        Service.Get<GameStaticData>().showTeamFormationParameter.confirm = del;
    }

    System.Collections.IEnumerator GoToCampaignMenu ()
    {
        yield return null;
        Service.Get<SignalManager>().showCampaignMenuPopupSignal.Dispatch();
    }

    System.Collections.IEnumerator GoToBattleMenu ()
    {
        yield return null;
        Service.Get<SignalManager>().showBattleMenuPopupSignal.Dispatch();
    }

    System.Collections.IEnumerator GoToEquipment ()
    {
        yield return null;
        Service.Get<SignalManager>().showEquipmenPopupSignal.Dispatch(-1);
    }

    System.Collections.IEnumerator GoToDailyBoss (TakenPlaceInfo info)
    {
        yield return null;
        // A value1 of 1 goes through entry validation for the daily boss. Any other value just
        // opens the daily boss UI.
        if (info.value1 == 1)
        {
            Service.Get<SignalManager>().validateEnterDailyBossSignal.Dispatch();
        }
        else
        {
            Service.Get<SignalManager>().showDailyBossUiSignal.Dispatch();
        }
    }
    System.Collections.IEnumerator GoToGuildHomeTown ()
    {
        yield return null;
    }

    System.Collections.IEnumerator GoToCrusadeShop ()
    {
        yield return null;
        Service.Get<SignalManager>().showCrusadeShopPopupSignal.Dispatch();
    }

    System.Collections.IEnumerator OpenHopscotchX ()
    {
        yield return null;
        Service.Get<HopscotchXSignalManager>().showHopscotchXPopupSignal.Dispatch ();
    }


    #endregion
}
