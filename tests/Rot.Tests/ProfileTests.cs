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
        levelUp.lvBefore = 4;
        levelUp.lvAfter = 5;
        levelUp.gemReward = 20;
        levelUp.keyReward = 3;
        int gems = user.gem, keys = user.dungeonKeys, continued = 0;
        SessionStateTests.Signal<ShowUserLevelUpPopupSignal>().Dispatch(new ShowPopupNotifyParameter(new EventDelegate(() => continued++), null));
        UserLevelUpPopup popup = GameObject.FindObjectOfType<UserLevelUpPopup>();
        try
        {
            Assert.Equal("4", popup.lb_lvBefore.text);
            Assert.Equal("5", popup.lb_lvAfter.text);
            Assert.Equal("20", popup.lb_gems.text);
            Assert.Equal("3", popup.lb_keys.text);
            Assert.Equal(gems + 20, user.gem);
            Assert.Equal(keys + 3, user.dungeonKeys);
            UICamera.Click(popup.btn_ok);
            Assert.Equal(1, continued);
            Assert.False(popup.gameObject.activeSelf);
        }
        finally
        {
            user.gem = gems;
            user.AddKeys(UserData.KeyCode.Dungeon, keys - user.dungeonKeys);
        }
    }
}
