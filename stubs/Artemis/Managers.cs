// Replacement for the Artemis entity system: tag, group, entity and system managers.
using System.Collections.Generic;
using Artemis.System;
using Artemis.Utils;

namespace Artemis.Manager
{
    public enum GameLoopType { Update, GAME_IN_PLAY }

    public enum ExecutionType { Update }

    public sealed class EntityManager
    {
        // Indexed by entity id; a deleted entity leaves a null slot.
        public Bag<Entity> ActiveEntities { get; } = new Bag<Entity>();
    }

    public sealed class TagManager
    {
        readonly Dictionary<string, Entity> tagged = new Dictionary<string, Entity>();

        public Entity GetEntity(string tag) => tag != null && tagged.TryGetValue(tag, out var e) ? e : null;
        internal void Register(string tag, Entity e) => tagged[tag] = e;

        internal void Unregister(Entity e)
        {
            if (e.Tag != null && GetEntity(e.Tag) == e) tagged.Remove(e.Tag);
        }
    }

    public sealed class GroupManager
    {
        readonly Dictionary<string, Bag<Entity>> groups = new Dictionary<string, Bag<Entity>>();

        public Bag<Entity> GetEntities(string group)
        {
            if (!groups.TryGetValue(group, out var bag)) groups[group] = bag = new Bag<Entity>();
            return bag;
        }

        internal void Set(string group, Entity e) => GetEntities(group).Add(e);

        internal void Remove(Entity e)
        {
            if (e.Group != null) GetEntities(e.Group).Remove(e);
        }
    }

    public sealed class SystemManager
    {
        readonly EntityWorld world;
        readonly List<(EntitySystem system, GameLoopType loop, int layer)> systems = new List<(EntitySystem, GameLoopType, int)>();

        internal SystemManager(EntityWorld world) { this.world = world; }

        // Lower layers run first; a system of the same class replaces the one set before.
        public T SetSystem<T>(T system, GameLoopType loop, int layer = 0, ExecutionType executionType = ExecutionType.Update) where T : EntitySystem
        {
            // This stub ignores executionType, so every system runs one after another on the
            // caller's thread. Artemis can run a layer's systems asynchronously, depending on
            // their execution type.
            systems.RemoveAll(s => s.system.GetType() == system.GetType());
            int at = systems.FindIndex(s => s.layer > layer);
            systems.Insert(at < 0 ? systems.Count : at, (system, loop, layer));
            system.EntityWorld = world;
            system.LoadContent();
            foreach (Entity e in world.EntityManager.ActiveEntities) if (e != null) system.OnChange(e);
            return system;
        }

        public T GetSystem<T>() where T : EntitySystem
        {
            foreach (var s in systems) if (s.system.GetType() == typeof(T)) return (T)s.system;
            return null;
        }

        internal void Process(GameLoopType loop)
        {
            foreach (var s in systems.ToArray()) if (s.loop == loop) s.system.Process();
        }

        internal void Changed(Entity e)
        {
            foreach (var s in systems) s.system.OnChange(e);
        }

        internal void UnloadContent()
        {
            foreach (var s in systems) s.system.UnloadContent();
        }
    }
}
