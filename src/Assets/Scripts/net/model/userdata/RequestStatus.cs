namespace Assets.Scripts.net.model.userdata
{
    // State of a guild joining request.
    public enum RequestStatus
    {
        Pending,
        Accepted,
        Rejected,
        Canceled
    }
}
