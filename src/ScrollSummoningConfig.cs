/*
 * Finds scroll-summoning requirements by star grade with a linear scan of requirements; MapValue
 * does no preprocessing.
 */
using System.Collections.Generic;

public class ScrollSummoningConfig : IConfig
{
    public ScrollSummoningConfig()
    {
    }

    public ScrollSummoningRequire GetScrollSummoningRequire(int grade)
    {
        foreach (KeyValuePair<string, ScrollSummoningRequire> keyValuePair in this.requirements)
        {
            // The first entry whose star equals grade is returned, so with duplicate stars the
            // result follows dictionary enumeration order.
            if (keyValuePair.Value.star == grade)
            {
                return keyValuePair.Value;
            }
        }
        return null;
    }

    public void MapValue()
    {
    }

    public Dictionary<string, ScrollSummoningRequire> requirements = new Dictionary<string, ScrollSummoningRequire>();
}
