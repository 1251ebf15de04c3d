namespace rot.net
{
    // A stack of keys as the server stores it: the count at the last update and when that was
    // (seconds, as text).
    public class KeyData
    {
        public int numOfKeys;
        public string lastUpdateTimeInSeconds = "0";

        public long LastUpdate()
        {
            return string.IsNullOrEmpty(lastUpdateTimeInSeconds) ? 0 : long.Parse(lastUpdateTimeInSeconds);
        }
    }
}
