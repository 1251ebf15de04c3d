// Replacement for the Artemis entity system: systems that process the entities their aspect selects.
using System;
using System.Collections.Generic;

namespace Artemis.System
{
    public abstract class EntitySystem
    {
        // Shared named values of the battle (map data, scene objects); callers reach it with `using static`.
        public static class BlackBoard
        {
            static readonly Dictionary<string, object> entries = new Dictionary<string, object>();

            public static T GetEntry<T>(string name) => entries.TryGetValue(name, out var v) && v is T t ? t : default(T);
            public static void SetEntry<T>(string name, T value) => entries[name] = value;
            public static void RemoveEntry(string name) => entries.Remove(name);
        }

        readonly Dictionary<int, Entity> actives = new Dictionary<int, Entity>();
        readonly Aspect aspect;

        protected EntitySystem() : this(Aspect.Empty()) { }
        protected EntitySystem(params Type[] types) : this(Aspect.All(types)) { }
        protected EntitySystem(Aspect aspect) { this.aspect = aspect; }

        public EntityWorld EntityWorld { get; internal set; }
        public bool IsEnabled { get; set; } = true;

        public virtual void LoadContent() { }
        public virtual void UnloadContent() { }
        public virtual void OnAdded(Entity entity) { }
        public virtual void OnRemoved(Entity entity) { }
        protected virtual void ProcessEntities(IDictionary<int, Entity> entities) { }
        protected virtual bool Interests(Entity entity) => aspect.Interests(entity);

        // Runs once a world update for each enabled system.
        public virtual void Process()
        {
            if (IsEnabled) ProcessEntities(actives);
        }

        // Called when an entity is refreshed or deleted: it joins or leaves this system.
        internal void OnChange(Entity entity)
        {
            bool wanted = !entity.IsDeleted && Interests(entity), has = actives.ContainsKey(entity.Id);
            if (wanted && !has) { actives[entity.Id] = entity; OnAdded(entity); }
            else if (!wanted && has) { actives.Remove(entity.Id); OnRemoved(entity); }
        }
    }

    public abstract class EntityProcessingSystem : EntitySystem
    {
        protected EntityProcessingSystem() { }
        protected EntityProcessingSystem(params Type[] types) : base(types) { }
        protected EntityProcessingSystem(Aspect aspect) : base(aspect) { }

        public abstract void Process(Entity entity);

        protected override void ProcessEntities(IDictionary<int, Entity> entities)
        {
            foreach (Entity e in new List<Entity>(entities.Values)) Process(e);
        }
    }

    // Processes the one entity that carries the tag.
    public abstract class TagSystem : EntityProcessingSystem
    {
        protected TagSystem(string tag) { Tag = tag; }

        public string Tag { get; }

        protected override bool Interests(Entity entity) => entity.Tag == Tag;
    }
}

namespace Artemis
{
    // The components an entity must all have for a system to process it.
    public class Aspect
    {
        readonly Type[] all;

        Aspect(Type[] all) { this.all = all; }

        public static Aspect Empty() => new Aspect(new Type[0]);
        public static Aspect All(params Type[] types) => new Aspect(types);

        // An empty aspect selects no entity.
        public bool Interests(Entity e) => all.Length > 0 && Array.TrueForAll(all, e.HasComponent);
    }
}
