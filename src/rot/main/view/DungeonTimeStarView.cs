/*
 * Each frame, shows elapsed play time as minutes and seconds and keeps each star lit while the
 * time is under that star's threshold. The duration comes from the mode's rule system, fetched in
 * Start.
 */
namespace rot.main.view
{
    using System;
    using UnityEngine;
    using rot.main.telvodexager;
    using rot.main.systems;
    using drataTo.Utils.Core;

    public class DungeonTimeStarView : MonoBehaviour
    {
        public GameObject[] stars;
        public UILabel label;

        private NormalSceneRuleSystem trackedSys;
        private int[] thresholds = new int[3];

        private void Start()
        {
            DungeonInfo data = Service.Get<DungeonData>().CurrentDungeon;
            // int.MaxValue keeps the first star always lit; with a two-star time of 120 and a
            // three-star time of 60, 90 seconds lights stars 0 and 1.
            this.thresholds[0] = int.MaxValue;
            this.thresholds[1] = data.twoStarTime;
            this.thresholds[2] = data.threeStarTime;

            this.trackedSys = Service.Get<GameModeData>().RuleSystem;
        }

        private void Update()
        {
            int playTime = (int)trackedSys.GetDuration();
            TimeSpan t = TimeSpan.FromSeconds(playTime);
            this.label.text = t.Minutes.ToString("00") + ":" + t.Seconds.ToString("00");

            for (int i = 0; i < this.thresholds.Length; i++)
            {
                NGUITools.SetActive(this.stars[i], playTime < this.thresholds[i]);
            }
        }
    }
}
