/*
 * A health and power panel for one team in a PvP battle. Init reads the team's name, power and
 * avatar from the PvP start data. It then records the entity IDs of that team's group in the
 * entity world and adds up their maximum health. Every frame the panel sums the current health of
 * those entities and updates the label and the bar.
 */
using System.Collections.Generic;
using Artemis;
using drataTo.Utils.Core;
using rot.main.components;
using strange.extensions.mediation.impl;
using UnityEngine;
using rot.main.telvodexager;

namespace rot.main.view
{
    public class PvpTeamStatsView : View
    {
        public enum TeamType
        {
            Ally,
            Foe
        }

        public TeamType type;
        public UISlider hpBar;
        public UILabel hpLabel;
        public UILabel nameLabel;
        public UILabel bpLabel;
        public UITexture avatarIcon;

        private float maxHp;
        /// <summary>
        /// Init adds to this list and to maxHp without clearing them, so it is meant to run once
        /// per panel.
        /// </summary>
        private List<int> teamIDs = new List<int>();

        public void Init()
        {
            EntityWorld world = Service.Get<EntityWorld>();

            string groupName;
            string teamName;
            int teamPower;

            if (type == TeamType.Ally)
            {
                // The ally team uses entity group "a" and the foe team uses "e".
                groupName = "a";
                teamName = Service.Get<GameStaticData>().startPvPParameter.myTeamTelvoDexager.name;
                teamPower = Utils.GetTeamPower(Service.Get<GameStaticData>().startPvPParameter.myTeamTelvoDexager);
                Utils.GetAvatar(Service.Get<GameStaticData>().startPvPParameter.myTeamTelvoDexager.avatar, avatarIcon);
            }
            else
            {
                groupName = "e";
                teamName = Service.Get<GameStaticData>().startPvPParameter.enemyTeamTelvoDexager.name;
                teamPower = Utils.GetTeamPower(Service.Get<GameStaticData>().startPvPParameter.enemyTeamTelvoDexager);
                Utils.GetAvatar(Service.Get<GameStaticData>().startPvPParameter.enemyTeamTelvoDexager.avatar, avatarIcon);
            }

            // Team membership is recorded once, so entities added to the group after Init are not
            // counted.
            Artemis.Utils.Bag<Entity> group = world.GroupManager.GetEntities(groupName);
            for (int i = 0; i < group.Count; i++)
            {
                teamIDs.Add(group[i].Id);
                maxHp += group[i].GetComponent<HealthComponent>().MaxHealth;
            }

            nameLabel.text = teamName;
            bpLabel.text = teamPower.ToString();
        }

        void Update()
        {
            UpdateHp();
        }

        void UpdateHp()
        {

            EntityWorld world = Service.Get<EntityWorld>();

            float curHp = 0f;
            for (int i = 0; i < teamIDs.Count; i++)
            {
                Entity aka = world.GetEntity(teamIDs[i]);
                // An entity the world no longer returns, or one without a health component,
                // contributes 0 to the current total.
                if (aka != null)
                {
                    HealthComponent healthComponent = aka.GetComponent<HealthComponent>();
                    if (healthComponent != null)
                    {
                        curHp += healthComponent.CurHealth;
                    }
                }
            }

            // With maximum health 500 and 300, a total of 800, and current health 200 and 0, the
            // label reads "200/800" and the bar is set to 0.25. The current value is truncated to
            // an int, while the maximum prints as a float.
            hpLabel.text = (int)curHp + "/" + maxHp;
            hpBar.value = curHp / maxHp;
        }
    }


}
