/*
 * After the base pools are set up, creates aura effect pools and hero pools for both PvP teams. A
 * coroutine then waits for an asset load to finish before creating the effect pools.
 */
using drataTo.Assets;
using drataTo.Utils.Core;
using rot.main.telvodexager;
using strange.extensions.command.impl;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace rot.command
{
    public class InitPvpObjectPoolCmd : InitObjectPoolCmd
    {

        public InitPvpObjectPoolCmd()
        {
        }

        public override void Execute()
        {
            base.Execute();
            // Shared by both CreateHeroPool calls and later handed to CreateEffectPool, which
            // receives whatever both calls put in it.
            List<string> effIdCheck = new List<string>();
            CreateSubEffectPool();
            CreateHeroPool(Service.Get<GameStaticData>().startPvPParameter.myTeamTelvoDexager, effIdCheck);
            CreateHeroPool(Service.Get<GameStaticData>().startPvPParameter.enemyTeamTelvoDexager, effIdCheck);
            RotCoroutiner.StartCoroutine(DelayLoad(effIdCheck));
        }

        IEnumerator DelayLoad(List<string> effIdCheck)
        {
            bool _isDone = false;
            AssetsCompleteDelegate del = delegate(object cookie)
            {
                _isDone = true;
            };
            // Retain keeps the command from completing while LoadAsset runs. The loop yields one
            // frame at a time until the completion delegate sets _isDone, and only then does
            // Release let the command finish.
            Retain();
            LoadAsset(del);
            while (!_isDone)
            {
                yield return null;
            }
            Release();
            CreateEffectPool(effIdCheck);
        }

        void CreateSubEffectPool()
        {
            LoadEffectAndCreatePool(Service.Get<EffectPathManager>().EnemyAuraEffect, 1);
            LoadEffectAndCreatePool(Service.Get<EffectPathManager>().AllyAuraEffect, 1);
        }
    }
}
