// Stand-in for the SmartFox client API: SFSObject and SFSArray, typed values and their JSON form.
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Sfs2X.Entities.Data
{
    public interface ISFSObject
    {
        bool GetBool(string key);
        int GetInt(string key);
        long GetLong(string key);
        string GetUtfString(string key);
        int[] GetIntArray(string key);
        string[] GetUtfStringArray(string key);
        ISFSObject GetSFSObject(string key);
        ISFSArray GetSFSArray(string key);
        void PutBool(string key, bool value);
        void PutInt(string key, int value);
        void PutLong(string key, long value);
        void PutUtfString(string key, string value);
        void PutIntArray(string key, int[] value);
        void PutUtfStringArray(string key, string[] value);
        void PutSFSObject(string key, ISFSObject value);
        void PutSFSArray(string key, ISFSArray value);
        string ToJson();
    }

    public interface ISFSArray : System.Collections.IEnumerable
    {
        int Count { get; }
        int Size();
        object GetElementAt(int index);
        ISFSObject GetSFSObject(int index);
        void AddSFSObject(ISFSObject value);
    }

    public class SFSObject : ISFSObject
    {
        readonly Dictionary<string, object> data = new Dictionary<string, object>();

        // A missing key reads as the type's default: null, 0 or false. A value of another type throws.
        T Get<T>(string key)
        {
            object value;
            return data.TryGetValue(key, out value) && value != null ? (T)value : default(T);
        }

        public bool GetBool(string key) { return Get<bool>(key); }
        public int GetInt(string key) { return Get<int>(key); }
        public long GetLong(string key) { return Get<long>(key); }
        public string GetUtfString(string key) { return Get<string>(key); }
        public int[] GetIntArray(string key) { return Get<int[]>(key); }
        public string[] GetUtfStringArray(string key) { return Get<string[]>(key); }
        public ISFSObject GetSFSObject(string key) { return Get<ISFSObject>(key); }
        public ISFSArray GetSFSArray(string key) { return Get<ISFSArray>(key); }

        public void PutBool(string key, bool value) { data[key] = value; }
        public void PutInt(string key, int value) { data[key] = value; }
        public void PutLong(string key, long value) { data[key] = value; }
        public void PutUtfString(string key, string value) { data[key] = value; }
        public void PutIntArray(string key, int[] value) { data[key] = value; }
        public void PutUtfStringArray(string key, string[] value) { data[key] = value; }
        public void PutSFSObject(string key, ISFSObject value) { data[key] = value; }
        public void PutSFSArray(string key, ISFSArray value) { data[key] = value; }

        public string ToJson() { return JsonSerializer.Serialize(Plain(this), JsonOptions); }

        static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

        // Nested objects and arrays become plain dictionaries and lists, so the JSON holds values only.
        internal static object Plain(object value)
        {
            SFSObject obj = value as SFSObject;
            if (obj != null)
            {
                Dictionary<string, object> plain = new Dictionary<string, object>();
                foreach (KeyValuePair<string, object> pair in obj.data) plain[pair.Key] = Plain(pair.Value);
                return plain;
            }
            SFSArray array = value as SFSArray;
            return array != null ? array.items.ConvertAll(Plain) : value;
        }

        public override string ToString() { return ToJson(); }
    }

    public class SFSArray : ISFSArray
    {
        internal readonly List<object> items = new List<object>();

        public int Count { get { return items.Count; } }
        public int Size() { return items.Count; }
        public object GetElementAt(int index) { return items[index]; }
        public System.Collections.IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public ISFSObject GetSFSObject(int index) { return (ISFSObject)items[index]; }
        public void AddSFSObject(ISFSObject value) { items.Add(value); }
    }
}
