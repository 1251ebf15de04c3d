namespace Assets.Scripts.net.model.userdata
{
    // One slot-machine session: its reward period, the spins made and the rewards won.
    public class SlotMachineSession
    {
        public int period;
        public int spinCount;
        public int[] receivedRewards = new int[0];
    }
}
