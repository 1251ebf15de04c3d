/*
 * Holds one chest content row: config id, type string, star count and rate.
 */
namespace rot.config
{
    public class ChestItemConfigInfo
    {
        public int configId {
            get; set;
        }
        public string type {
            get; set;
        }
        public int star {
            get; set;
        }
        public int rate {
            get; set;
        }
    }
}
