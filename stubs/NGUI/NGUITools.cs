// Stand-in for the NGUI widget kit: NGUITools (children, activation, layers, lookups) and NGUIMath
using System;
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }

    // A new child holding a sprite, drawn above the widgets already under go.
    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
    {
        GameObject child = new GameObject("Sprite");
        child.layer = go.layer;
        child.transform.parent = go.transform;
        child.transform.localPosition = Vector3.zero;
        child.transform.localScale = Vector3.one;
        int depth = -1;
        foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>(true)) depth = Mathf.Max(depth, w.depth);
        UISprite sprite = child.AddComponent<UISprite>();
        sprite.depth = depth + 1;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        return sprite;
    }

    // NGUI gives go a collider so touches find it; UICamera.Click reaches any active object without one.
    public static void AddWidgetCollider(GameObject go) { }

    // The camera that draws objects of this layer: the main camera if it does, else the first that does.
    public static Camera FindCameraForLayer(int layer)
    {
        int mask = 1 << layer;
        Camera main = Camera.main;
        if (main != null && (main.cullingMask & mask) != 0) return main;
        foreach (Camera cam in Camera.allCameras) if ((cam.cullingMask & mask) != 0) return cam;
        return null;
    }

    public static T FindInParents<T>(GameObject go) where T : Component
    {
        for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
        {
            T comp = t.GetComponent<T>();
            if (comp != null) return comp;
        }
        return null;
    }

    public static bool GetActive(Behaviour mb) { return mb != null && mb.enabled && mb.gameObject.activeInHierarchy; }
    public static bool GetActive(GameObject go) { return go != null && go.activeInHierarchy; }

    // Turning an object on whose children are all off turns them on too, all the way down (how
    // NGUI treats objects made before nested active states).
    public static void SetActive(GameObject go, bool state)
    {
        if (go == null) return;
        SetActiveSelf(go, state);
        if (!state) return;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++) if (t.GetChild(i).gameObject.activeSelf) return;
        for (int i = 0; i < t.childCount; i++) SetActive(t.GetChild(i).gameObject, true);
    }

    public static void SetActiveSelf(GameObject go, bool state) { if (go.activeSelf != state) go.SetActive(state); }

    // Puts every object under t (not t itself) on layer.
    public static void SetChildLayer(Transform t, int layer)
    {
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            child.gameObject.layer = layer;
            SetChildLayer(child, layer);
        }
    }

    // The children of t that a grid, table or wrapping list lays out, in sibling order.
    internal static List<Transform> LaidOutChildren(Transform t, bool activeOnly)
    {
        var list = new List<Transform>();
        for (int i = 0; i < t.childCount; i++) if (!activeOnly || t.GetChild(i).gameObject.activeSelf) list.Add(t.GetChild(i));
        return list;
    }

    internal static void SortStable(List<Transform> list, Comparison<Transform> cmp)
    {
        var sorted = new List<Transform>(list);
        list.Clear();
        foreach (Transform t in sorted)
        {
            int i = list.Count;
            while (i > 0 && cmp(list[i - 1], t) > 0) i--;
            list.Insert(i, t);
        }
    }

    // Width and height of the biggest widget on t or under it.
    internal static Vector2 SizeOf(Transform t)
    {
        Vector2 size = Vector2.zero;
        foreach (UIWidget w in t.GetComponentsInChildren<UIWidget>())
            size = new Vector2(Mathf.Max(size.x, w.width), Mathf.Max(size.y, w.height));
        return size;
    }
}

public static class NGUIMath
{
    // A velocity that dies away at `strength` per second: returns how far it carries things in deltaTime
    // and leaves the velocity that remains after.
    public static Vector3 SpringDampen(ref Vector3 velocity, float strength, float deltaTime)
    {
        float decay = Mathf.Exp(-strength * deltaTime);
        Vector3 moved = velocity * ((1f - decay) / strength);
        velocity = velocity * decay;
        return moved;
    }
}
