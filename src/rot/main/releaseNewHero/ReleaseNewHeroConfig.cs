/*
 * Holds the event's materials keyed by their id as a string, copies each key into its material's
 * numeric id after loading, and looks a material up by number.
 */
using System.Collections.Generic;

namespace rot.main.releaseNewHero
{
    // The "EventReleaseNewHeroesConfig" table: the event's materials by id.
    public class ReleaseNewHeroConfig : IConfig
    {
        public Dictionary<string, ReleaseNewHeroMaterialInfo> materials = new Dictionary<string, ReleaseNewHeroMaterialInfo>();

        public void MapValue()
        {
            // MapValue fills each id from its key, so key "3" gives id 3; a key that is not an
            // integer makes int.Parse throw.
            foreach (KeyValuePair<string, ReleaseNewHeroMaterialInfo> pair in materials) pair.Value.id = int.Parse(pair.Key);
        }

        public ReleaseNewHeroMaterialInfo GetMaterialInfo(int id)
        {
            ReleaseNewHeroMaterialInfo info;
            // A missing id leaves info at null, so callers get null rather than an exception.
            materials.TryGetValue(id.ToString(), out info);
            return info;
        }
    }
}
