using rot.main.signals;
using UnityEngine;
using Xunit;

// The screen stays awake in battle and goes back to the system setting after.
[Collection("game")]
public class DeviceSleepTests
{
    public DeviceSleepTests(GameFixture game)
    {
    }

    [Fact]
    public void NeverSleepAndSystemSleepSetTheScreenTimeout()
    {
        SessionStateTests.Signal<SetNeverSleepSignal>().Dispatch();
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        SessionStateTests.Signal<SetSystemSleepSignal>().Dispatch();
        Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
    }
}
