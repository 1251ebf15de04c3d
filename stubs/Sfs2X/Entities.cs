// Stand-in for the SmartFox client API: users, rooms and user variables.
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;

namespace Sfs2X.Entities
{
    public class User
    {
        readonly Dictionary<string, UserVariable> variables = new Dictionary<string, UserVariable>();

        public User(int id, string name, bool isItMe)
        {
            Id = id;
            Name = name;
            IsItMe = isItMe;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }
        public bool IsItMe { get; private set; }

        public UserVariable GetVariable(string name)
        {
            UserVariable variable;
            return variables.TryGetValue(name, out variable) ? variable : null;
        }

        internal void SetVariable(UserVariable variable) { variables[variable.Name] = variable; }

        public override string ToString() { return "[User: " + Name + ", Id: " + Id + ", isItMe: " + IsItMe + "]"; }
    }

    public class Room
    {
        public Room(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }
        public string Name { get; private set; }

        public override string ToString() { return "[Room: " + Name + ", Id: " + Id + "]"; }
    }
}

namespace Sfs2X.Entities.Variables
{
    public interface UserVariable
    {
        string Name { get; }
        ISFSObject GetSFSObjectValue();
    }

    public class SFSUserVariable : UserVariable
    {
        readonly ISFSObject value;

        public SFSUserVariable(string name, ISFSObject value)
        {
            Name = name;
            this.value = value;
        }

        public string Name { get; private set; }
        public ISFSObject GetSFSObjectValue() { return value; }
    }
}
