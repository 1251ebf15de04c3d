using drataTo.Utils.Core;
using rot.main.signals;
using Xunit;

// Mate selection: the reset signal clears the chosen mate back to "no mate".
[Collection("game")]
public class MateSelectionTests
{
    [Fact]
    public void ResetClearsTheChosenMate()
    {
        SwitchMateTelvoDexager mates = Service.Get<SwitchMateTelvoDexager>();
        string before = mates.GetCurrentSelectMate();
        mates.SetCurrentSelectMate("m7");
        SessionStateTests.Signal<ResetSelectMateSignal>().Dispatch();
        Assert.Equal(SwitchMateTelvoDexager.NOT_USE_MATE, mates.GetCurrentSelectMate());
        mates.SetCurrentSelectMate(before);
    }
}
