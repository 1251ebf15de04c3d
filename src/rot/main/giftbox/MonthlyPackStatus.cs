namespace rot.main.giftbox
{
    // Whether the daily gems of a monthly pack can be claimed now.
    public enum MonthlyPackStatus
    {
        AVAILABLE,
        AVAILABLE_TOMORROW,
        BOUGHT
    }
}
