/*
 * Leaves battle by switching to the team editor state. When an entity world is registered, it
 * stops frame updates, clears and unloads the world, and unregisters it. It then drops the main
 * character entry and frees unused assets and memory.
 */
using Artemis;
using static Artemis.System.EntitySystem;
using drataTo.Utils.Core;
using rot.main.gamestate;
using rot.main.logic;
using strange.extensions.command.impl;
using System;
using UnityEngine;

namespace rot.command
{
    public class ClearEnityWorldCmd : Command
    {
        #region Inject
        [Inject]
        public GameStateMachine gsm { get; set; }
        [Inject]
        public FrameTimeSubscriber frameTimeSubscriber { get; set; }
        #endregion

        public override void Execute()
        {
            gsm.SetState(gsm.teamEditorState);
            EntityWorld eWorld = Service.Get<EntityWorld>();
            if (eWorld != null)
            {
                frameTimeSubscriber.UnSubscribeUpdate();
                eWorld.Clear();
                eWorld.UnloadContent();
                Service.Unset<EntityWorld>();
                BlackBoard.RemoveEntry("MainCharacter");
                // This runs after the world and its blackboard entry are released, so assets that
                // only they referenced can be unloaded.
                Resources.UnloadUnusedAssets();
                GC.Collect();
            }
        }
    }
}
