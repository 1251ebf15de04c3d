namespace Assets.Scripts.net.model.userdata
{
    // The player's slot-machine sessions; the last one is the one going on.
    public class SlotMachineSessionData
    {
        public SlotMachineSession[] sessions = new SlotMachineSession[0];

        /// <summary>An empty session when none has started.</summary>
        public SlotMachineSession GetOngoingSession()
        {
            return sessions.Length == 0 ? new SlotMachineSession() : sessions[sessions.Length - 1];
        }
    }
}
