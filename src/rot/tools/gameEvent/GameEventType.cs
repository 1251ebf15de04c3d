namespace rot.tools.gameEvent
{
    // Event kinds of the event hub; the config names them.
    public enum GameEventType
    {
        CheckInGem,
        Recharge,
        ScenarioClear,
        WheelOfFortune,
        Bingo,
        EventHalloween,
        ReleaseNewHeroes,
        TwoOfAKind
    }
}
