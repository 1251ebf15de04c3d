namespace rot.net
{
    // The highest floor reached in each tower, packed by the server into one number (text).
    public class TowerData
    {
        public string floors = "0";

        public long ToLong()
        {
            return string.IsNullOrEmpty(floors) ? 0 : long.Parse(floors);
        }
    }
}
