// Replacement for the Artemis entity system: the world that owns entities, templates and systems.
using System;
using System.Collections.Generic;
using System.Reflection;
using Artemis.Attributes;
using Artemis.Interface;
using Artemis.Manager;
using Artemis.System;

namespace Artemis
{
    public sealed class EntityWorld
    {
        readonly Dictionary<string, IEntityTemplate> templates = new Dictionary<string, IEntityTemplate>();
        readonly List<Entity> changed = new List<Entity>();
        readonly List<Entity> deleted = new List<Entity>();
        int nextId;

        public EntityManager EntityManager { get; } = new EntityManager();
        public SystemManager SystemManager { get; }
        public TagManager TagManager { get; } = new TagManager();
        public GroupManager GroupManager { get; } = new GroupManager();

        // processAttributes: registers every class marked [ArtemisEntityTemplate] under its name.
        public EntityWorld(bool isSortedEntities = false, bool processAttributes = true, bool initializeAll = false)
        {
            SystemManager = new SystemManager(this);
            // isSortedEntities and initializeAll are ignored in this stub, and the attribute scan
            // below finds only entity templates, not systems. In Artemis, processing attributes
            // also registers the systems marked for it.
            if (!processAttributes) return;
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (asm.IsDynamic) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                {
                    if (t == null || t.IsAbstract || !typeof(IEntityTemplate).IsAssignableFrom(t)) continue;
                    var attr = t.GetCustomAttribute<ArtemisEntityTemplate>();
                    if (attr != null && t.GetConstructor(Type.EmptyTypes) != null)
                        SetEntityTemplate(attr.Name, (IEntityTemplate)Activator.CreateInstance(t));
                }
            }
        }

        public Entity CreateEntity()
        {
            // Ids only ever grow here, and a deleted entity's slot stays null in ActiveEntities.
            // Artemis instead reuses the ids of deleted entities for new ones.
            var e = new Entity(this, nextId++);
            EntityManager.ActiveEntities.Set(e.Id, e);
            return e;
        }

        public void SetEntityTemplate(string name, IEntityTemplate template) => templates[name] = template;

        public Entity CreateEntityFromTemplate(string name, params object[] args)
        {
            if (!templates.TryGetValue(name, out var template)) throw new KeyNotFoundException("No entity template named " + name);
            Entity e = template.BuildEntity(CreateEntity(), this, args);
            e.Refresh();
            return e;
        }

        public Entity GetEntity(int id) => id >= 0 && id < EntityManager.ActiveEntities.Count ? EntityManager.ActiveEntities[id] : null;

        public void DeleteEntity(Entity e)
        {
            if (e != null && !e.IsDeleted) { e.IsDeleted = true; deleted.Add(e); }
        }

        internal void Refresh(Entity e)
        {
            if (!changed.Contains(e)) changed.Add(e);
        }

        // Applies pending deletions and component changes, then runs the systems of the loop in layer order.
        public void Update(GameLoopType loop = GameLoopType.Update)
        {
            Flush();
            SystemManager.Process(loop);
        }

        void Flush()
        {
            while (changed.Count > 0 || deleted.Count > 0)
            {
                var ch = changed.ToArray(); changed.Clear();
                foreach (Entity e in ch) if (!e.IsDeleted) SystemManager.Changed(e);
                var del = deleted.ToArray(); deleted.Clear();
                foreach (Entity e in del) Remove(e);
            }
        }

        void Remove(Entity e)
        {
            SystemManager.Changed(e);
            TagManager.Unregister(e);
            GroupManager.Remove(e);
            EntityManager.ActiveEntities.Set(e.Id, null);
        }

        // Deletes every entity at once.
        public void Clear()
        {
            foreach (Entity e in EntityManager.ActiveEntities.ToArray()) DeleteEntity(e);
            Flush();
        }

        public void UnloadContent() => SystemManager.UnloadContent();
    }

    public sealed class Entity
    {
        readonly Dictionary<Type, IComponent> components = new Dictionary<Type, IComponent>();
        string tag, group;

        internal Entity(EntityWorld world, int id) { EntityWorld = world; Id = id; }

        internal EntityWorld EntityWorld { get; }
        internal bool IsDeleted { get; set; }
        public int Id { get; }

        public string Tag
        {
            get => tag;
            set { EntityWorld.TagManager.Unregister(this); tag = value; if (value != null) EntityWorld.TagManager.Register(value, this); }
        }

        public string Group
        {
            get => group;
            set { EntityWorld.GroupManager.Remove(this); group = value; if (value != null) EntityWorld.GroupManager.Set(value, this); }
        }

        // Components are keyed by T, so a component added as a base type is read back as that type.
        public void AddComponent<T>(T component) where T : IComponent { components[typeof(T)] = component; Refresh(); }

        public T GetComponent<T>() where T : IComponent => components.TryGetValue(typeof(T), out var c) ? (T)c : default(T);
        public bool HasComponent<T>() where T : IComponent => components.ContainsKey(typeof(T));
        public bool HasComponent(Type type) => components.ContainsKey(type);

        public void RemoveComponent<T>() where T : IComponent { if (components.Remove(typeof(T))) Refresh(); }

        public void Refresh() => EntityWorld.Refresh(this);
        public void Delete() => EntityWorld.DeleteEntity(this);
    }
}
