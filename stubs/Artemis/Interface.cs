// Replacement for the Artemis entity system: components, templates and the template attribute.
using System;

namespace Artemis.Interface
{
    public interface IComponent { }

    public interface IEntityTemplate
    {
        Entity BuildEntity(Entity entity, EntityWorld entityWorld, params object[] args);
    }
}

namespace Artemis.Attributes
{
    // Marks an IEntityTemplate that a world made with processAttributes registers under Name.
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ArtemisEntityTemplate : Attribute
    {
        public ArtemisEntityTemplate(string name) { Name = name; }
        public string Name { get; }
    }
}
