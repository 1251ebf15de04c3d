namespace Assets.Scripts.net.model.userdata
{
    // The player's slot machine: lucky coins (text, as the server sends it), today's sessions and
    // free spins.
    public class SlotMachineData
    {
        public string luckyCoin = "0";
        public int sessionsCountOfDay;
        public int freeSpinRemainingOfDay;
        public SlotMachineSessionData sessionData = new SlotMachineSessionData();

        public int GetLuckyCoin()
        {
            return string.IsNullOrEmpty(luckyCoin) ? 0 : int.Parse(luckyCoin);
        }
    }
}
