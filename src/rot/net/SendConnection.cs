namespace rot.net
{
    // Connects with the sign-in it was made for.
    public interface SendConnection
    {
        void sendConnection();
    }
}
