/*
 * Clears the battle view outside PvP-type modes. It sets the main camera's culling mask to zero
 * and recycles all pooled objects. In PvP-type modes Execute does nothing. Further helpers clear
 * the blackboard environment view and the entity HUD and character objects.
 */
using Artemis;
using static Artemis.System.EntitySystem;
using rot.main.components;
using rot.main.gamestate;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
    public class ClearBattleFieldCmd : Command
    {
        #region Override Methods
        public override void Execute()
        {
            if (!Utils.IsPvpTypeMode())
            {
                ClearView();
                ClearAllPoolObjects();
            }
        }

        #endregion

        #region private methods
        private void ClearView()
        {
            // A mask of 0 selects no layers, so the camera renders no scene objects.
            Camera.main.cullingMask = 0;
        }
        private void ClearAllPoolObjects()
        {
            ObjectPool.RecycleAll();
        }
        private void ClearEnvironment()
        {
            BattleEnvironmentView view = BlackBoard.GetEntry<BattleEnvironmentView>("BattleEnvironmentView");
            if (view != null)
            {
                view.Clear();
            }
        }
        private void ClearCharacters(EntityWorld entityWorld)
        {
            // The loop walks active entities by index and skips null slots. Each remaining entity
            // loses its HUD mediator and its character game object when it has those components.
            for (int i = 0; i < entityWorld.EntityManager.ActiveEntities.Count; i++)
            {
                Entity entity = entityWorld.EntityManager.ActiveEntities.Get(i);
                if (entity != null)
                {
                    if (entity.HasComponent<HUDMediatorComponent>())
                    {
                        entity.GetComponent<HUDMediatorComponent>().Remove();
                    }
                    if (entity.HasComponent<CharacterMediatorComponent>())
                    {
                        entity.GetComponent<CharacterMediatorComponent>().DestroyGameObject();
                    }
                }
            }
        }
        #endregion
    }
}
