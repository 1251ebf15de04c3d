/*
 * Describes one arena season by id, with start and end times kept as strings; the properties parse
 * them to long on each access and throw on null or non-numeric text.
 */
using System;
using rot;
using rot.main;
using rot.main.config;

namespace Assets.Scripts.net.model.userdata
{
    public class SecondArenaSeason
    {
        public int id;    
        public String startTimeInSeconds;
        public String endTimeInSeconds;

        public long StartTimeInSeconds
        {
            get
            {
                return Int64.Parse(startTimeInSeconds);
            }
        }

        public long EndTimeInSeconds
        {
            get
            {
                return Int64.Parse(endTimeInSeconds);
            }
        }
    }
}
