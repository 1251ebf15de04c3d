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

        protected EntitySystem() : this(Aspect.Empty()) { }
        protected EntitySystem(params Type[] types) : this(Aspect.All(types)) { }
        protected EntitySystem(Aspect aspect) { Aspect = aspect; }

        public Aspect Aspect { get; }
        public EntityWorld EntityWorld { get; internal set; }
        public bool IsEnabled { get; set; } = true;
        public IDictionary<int, Entity> ActiveEntities => actives;

        public virtual void LoadContent() { }
        public virtual void UnloadContent() { }
        public virtual void OnAdded(Entity entity) { }
        public virtual void OnRemoved(Entity entity) { }
        protected virtual void Begin() { }
        protected virtual void End() { }
        protected virtual bool CheckProcessing() => IsEnabled;
        protected virtual void ProcessEntities(IDictionary<int, Entity> entities) { }
        protected virtual bool Interests(Entity entity) => Aspect.Interests(entity);

        public virtual void Process()
        {
            if (!CheckProcessing()) return;
            Begin();
            ProcessEntities(actives);
            End();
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
    // Which components an entity must have (All), needs one of (One) and must not have (Exclude).
    public class Aspect
    {
        readonly List<Type> all = new List<Type>(), one = new List<Type>(), exclude = new List<Type>();

        public static Aspect Empty() => new Aspect();
        public static Aspect All(params Type[] types) => new Aspect().GetAll(types);
        public static Aspect One(params Type[] types) => new Aspect().GetOne(types);
        public static Aspect Exclude(params Type[] types) => new Aspect().GetExclude(types);

        public Aspect GetAll(params Type[] types) { all.AddRange(types); return this; }
        public Aspect GetOne(params Type[] types) { one.AddRange(types); return this; }
        public Aspect GetExclude(params Type[] types) { exclude.AddRange(types); return this; }

        // An empty aspect selects no entity.
        public bool Interests(Entity e) =>
            (all.Count > 0 || one.Count > 0)
            && all.TrueForAll(e.HasComponent)
            && (one.Count == 0 || one.Exists(e.HasComponent))
            && !exclude.Exists(e.HasComponent);
    }
}
