// Plays the victory animation, then idle, on every character of a battle group ("a" allies, "e" enemies).
using Artemis;
using drataTo.Utils.Core;
using strange.extensions.command.impl;
using UnityEngine;

namespace rot.command
{
    public class PlayVictoryAnimForTeamCmd : Command
    {
        [Inject]
        public string group { get; set; }

        public override void Execute()
        {
            Artemis.Utils.Bag<Entity> entities = Service.Get<EntityWorld>().GroupManager.GetEntities(group);
            for (int i = 0; i < entities.Count; i++)
            {
                CharacterMediatorComponent character = entities[i].GetComponent<CharacterMediatorComponent>();
                // Entities without a character mediator, a character object or an Animation
                // component are skipped instead of throwing, so a group may hold such entities.
                Animation animation = character == null || character.GetCharacterObject() == null ? null : character.GetCharacterObject().GetComponent<Animation>();
                if (animation != null)
                {
                    // Play starts the victory clip at once, stopping other clips on its layer;
                    // PlayQueued then waits for the playing clips to end, so idle follows with no
                    // further call.
                    animation.Play(AnimationConstants.ANIM_VICTORY);
                    animation.PlayQueued(AnimationConstants.ANIM_IDLE);
                }
            }
        }
    }
}
