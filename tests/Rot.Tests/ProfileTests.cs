/*
 * Tests the player's own profile popups. Showing the level-up popup must print both levels and the
 * rewards and credit them, and its OK button must hide it and run the queue's continuation once.
 * The info popup must show name, id, level, experience toward the next level and server, and must
 * badge an unseen hero-book page. Each test saves the shared state it changes and restores it in
 * finally.
 */
using System;
using drataTo.Utils.Core;
using rot.main.signals;
using UnityEngine;
using Xunit;

// The player's own profile popups.
[Collection("game")]
public class ProfileTests
{
    [Fact]
    public void TheLevelUpPopupShowsBothLevelsAndGivesItsRewardsAndOkGoesOnWithTheQueue()
    {
        UserData user = Service.Get<UserData>();
        UserLevelUpData levelUp = Service.Get<UserLevelUpData>();
        // The four level-up fields are saved so the finally block can put them back.
        int[] was = { levelUp.lvBefore, levelUp.lvAfter, levelUp.gemReward, levelUp.keyReward };
        levelUp.lvBefore = 4;
        levelUp.lvAfter = 5;
        levelUp.gemReward = 20;
        levelUp.keyReward = 3;
        int gems = user.gem, keys = user.dungeonKeys, continued = 0;
        // The continuation counts how often OK passes control on to the next queued notice.
        SessionStateTests.Signal<ShowUserLevelUpPopupSignal>().Dispatch(new ShowPopupNotifyParameter(new EventDelegate(() => continued++), null));
        UserLevelUpPopup popup = GameObject.FindObjectOfType<UserLevelUpPopup>();
        try
        {
            Assert.Equal("4", popup.lb_lvBefore.text);
            Assert.Equal("5", popup.lb_lvAfter.text);
            Assert.Equal("20", popup.lb_gems.text);
            Assert.Equal("3", popup.lb_keys.text);
            // The rewards are credited when the popup shows, before OK is pressed.
            Assert.Equal(gems + 20, user.gem);
            Assert.Equal(keys + 3, user.dungeonKeys);
            UICamera.Click(popup.btn_ok);
            Assert.Equal(1, continued);
            Assert.False(popup.gameObject.activeSelf);
        }
        finally
        {
            user.gem = gems;
            // Keys are restored by adding the difference, e.g. 3 gained keys give AddKeys(-3).
            user.AddKeys(UserData.KeyCode.Dungeon, keys - user.dungeonKeys);
            levelUp.lvBefore = was[0];
            levelUp.lvAfter = was[1];
            levelUp.gemReward = was[2];
            levelUp.keyReward = was[3];
        }
    }

    [Fact]
    public void TheProfileShowsThePlayerTheExpToTheNextLevelTheServerAndAnUnseenBookPage()
    {
        UserData user = Service.Get<UserData>();
        rot.net.HeroBookData book = user.heroBookData;
        // The startup settings the sign-in screen fetches (the host's start does not reach it).
        System.Reflection.FieldInfo bag = typeof(ConfigManager).GetField("gameConstantConfigBag", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        object wasBag = bag.GetValue(Service.Get<ConfigManager>());
        // Loads an empty settings bag so the popup has constants to read.
        Service.Get<ConfigManager>().LoadGameConstantConfigFromServer(new GameConstantConfigBag());
        try
        {
            SessionStateTests.Signal<ShowUserInfoPopupSignal>().Dispatch();
            UserInfoPopup popup = GameObject.FindObjectOfType<UserInfoPopup>();
            int level = user.GetLevel();
            Assert.Equal(user.name, popup.lb_name.text);
            // The guest id of the fixture's signed-in player.
            Assert.Equal("guest-1", popup.lb_id.text);
            Assert.Equal(level.ToString(), popup.lb_level.text);
            // The experience label shows current exp over the totalExp of the next level's entry,
            // e.g. level 4 reads key "5".
            Assert.Equal(user.exp + "/" + Service.Get<ConfigManager>().GetUserDataConfig().userExp[(level + 1).ToString()].totalExp, popup.lb_exp.text);
            Assert.StartsWith(Localization.Get(Service.Get<LoginTelvoDexager>().GetCurrentSelectServer().name) + " ", popup.lb_serverName.text);
            // The logout button is hidden for this guest player.
            Assert.False(popup.btn_logout.activeSelf);
            // The guest's one page is seen; a page not yet seen shows the badge.
            Assert.False(popup.bookNotify.activeSelf);
            // Hero 2's page has seen left unset, which must bring up the badge once Show runs
            // again.
            user.heroBookData = new rot.net.HeroBookData { heroPages = new[] { new rot.net.HeroPage { heroId = 1, seen = true }, new rot.net.HeroPage { heroId = 2 } } };
            popup.Show();
            Assert.True(popup.bookNotify.activeSelf);
        }
        finally
        {
            user.heroBookData = book;
            bag.SetValue(Service.Get<ConfigManager>(), wasBag);
        }
    }
}

