/*
 * Opens AchievementPopup through its show signal and reads the cached instance after a frame. The
 * first test clicks every tab in turn and collects each active row's name and progress text in tab
 * order. The second pushes monthly achievement 5301 to reward-ready through a server metric
 * update, clicks collect all and records the claim requests. It then sends a resetting update and
 * restores the gem count before asserting the 30-gem gain and the return to InProgress.
 */
using System.Collections.Generic;
using System.Linq;
using drataTo.Utils.Core;
using rot.config;
using rot.main.config;
using rot.main.telvodexager;
using Sfs2X;
using UnityEngine;
using Xunit;

// The mission popup from its signal: each tab lists the guest's missions with their progress, and
// "collect all" claims every ready reward, a monthly one too.
[Collection("game")]
public class MissionPopupTests
{
    readonly GameServer server;

    public MissionPopupTests(GameFixture game)
    {
        server = game.server;
    }

    static AchievementPopup Open(AchievementTabType tab)
    {
        // The tab is passed as its int value; the popup is read from cachePopups, so the dispatch
        // must have created or cached it.
        Service.Get<SignalManager>().showAchievementPopupSignal.Dispatch((int)tab);
        EngineLoop.RunFrame();
        return Service.Get<GameStaticData>().cachePopups[typeof(AchievementPopup)].GetComponent<AchievementPopup>();
    }

    [Fact]
    public void EachTabListsTheGuestsMissionsWithTheirProgress()
    {
        AchievementPopup popup = Open(AchievementTabType.Daily);
        List<string> shown = new List<string>();
        foreach (AchievementTabView tab in popup.tabs)
        {
            UICamera.Click(tab.tabButton.gameObject);
            // Inactive rows are skipped, so each tab adds only the missions it currently lists.
            shown.AddRange(popup.rows.Where(r => r.activeSelf).Select(r => r.GetComponent<AchievementRowView>()).Select(r => r.achievementName.text + " " + r.achievementProgressLabel.text));
        }
        popup.Hide();
        Assert.Equal(new[] { "Clear stages 1/3", "Win arena battles 0/5", "Summon heroes 0/10", "Reach level 10 1/10" }, shown);
    }

    [Fact]
    public void CollectAllClaimsAReadyMonthlyReward()
    {
        AchievementConfig config = Service.Get<ConfigManager>().GetAchievementConfig();
        AchievementStats monthly = config.GetAchievement(5301);
        UserData user = Service.Get<UserData>();
        int gem = user.gem;
        // This update marks 5301 with 10 and true, and its state is read after a frame as ready.
        server.Respond("ACHIEVEMENT_UPDATE_METRIC", AchievementTests.Update(null, "5301", 10, true));
        EngineLoop.RunFrame();
        AchievementState ready = monthly.achievementState;
        AchievementPopup popup = Open(AchievementTabType.Daily);
        bool enabled = popup.collectAllBtnUI.isEnabled;
        int sent = server.Requests.Count;
        UICamera.Click(popup.collectAllButton.gameObject);
        EngineLoop.RunFrame();
        // Only ACHIEVEMENT_CLAIM requests sent after the click are counted; exactly one, for 5301,
        // is expected.
        int[] claims = server.Requests.Skip(sent).Where(r => r.Command == "ACHIEVEMENT_CLAIM").Select(r => r.Params.GetInt("achievementId")).ToArray();
        // A second update with 0 and false sets 5301 back to InProgress; the gem gain is measured
        // before gems are restored.
        server.Respond("ACHIEVEMENT_UPDATE_METRIC", AchievementTests.Update(null, "5301", 0, false));
        EngineLoop.RunFrame();
        popup.Hide();
        int gained = user.gem - gem;
        user.gem = gem;
        Assert.Equal(AchievementState.RewardReady, ready);
        Assert.True(enabled);
        Assert.Equal(new[] { 5301 }, claims);
        Assert.Equal(30, gained);
        Assert.Equal(AchievementState.InProgress, monthly.achievementState);
    }
}
