// Stand-in for the Unity engine: art assets as blank holders of what is set on them
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; } = 2;
        public int height { get; set; } = 2;
    }

    public class AnimationClip : Object
    {
        public float length { get; set; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();

        // A blank material, as missing material art loads.
        Material() { }

        // A copy of source; a blank material when the source art is missing.
        public Material(Material source)
        {
            if (source == null) return;
            name = source.name;
            renderQueue = source.renderQueue;
            foreach (var p in source.props) props[p.Key] = p.Value;
        }

        public int renderQueue { get; set; } = 2000;
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Color color { get { return props.TryGetValue("_Color", out object c) ? (Color)c : Color.white; } set { SetColor("_Color", value); } }
        public void SetTexture(string name, Texture value) { props[name] = value; }
        public Texture GetTexture(string name) { return props.TryGetValue(name, out object t) ? t as Texture : null; }
        public void SetColor(string name, Color value) { props[name] = value; }
    }

    // Arrays go in and come out as copies, as the engine's do.
    public class Mesh : Object
    {
        Vector3[] verts = new Vector3[0];
        Vector2[] uvs = new Vector2[0];
        int[] tris = new int[0];
        Color[] cols = new Color[0];

        public Vector3[] vertices { get { return (Vector3[])verts.Clone(); } set { verts = (Vector3[])value.Clone(); } }
        public Vector2[] uv { get { return (Vector2[])uvs.Clone(); } set { uvs = (Vector2[])value.Clone(); } }
        public int[] triangles { get { return (int[])tris.Clone(); } set { tris = (int[])value.Clone(); } }
        public Color[] colors { get { return (Color[])cols.Clone(); } set { cols = (Color[])value.Clone(); } }
    }
}
