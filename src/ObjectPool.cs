// Reuses game objects made from the same prefab: a recycled object waits inactive until spawned again.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps a stack of inactive objects ready for reuse for each prefab. Spawn pops one from that
/// stack or instantiates a new one, then parents and activates it. It also records which prefab the
/// object came from, so Recycle can deactivate it and push it back onto that prefab's stack. Paths
/// map to prefabs, which are loaded from Resources on first use unless CreatePool registered one
/// and prefilled its stack.
/// </summary>
public static class ObjectPool
{
	static readonly Dictionary<string, GameObject> prefabsByPath = new Dictionary<string, GameObject>();
	static readonly Dictionary<GameObject, Stack<GameObject>> waiting = new Dictionary<GameObject, Stack<GameObject>>();
	static readonly Dictionary<GameObject, GameObject> spawned = new Dictionary<GameObject, GameObject>();
	static Transform root;

	public static bool IsPooled(string path)
	{
		return prefabsByPath.ContainsKey(path);
	}

	public static void CreatePool(string path, GameObject prefab, int initialSize)
	{
		prefabsByPath[path] = prefab;
		Stack<GameObject> stack = Waiting(prefab);
		// Counts objects already waiting: with three waiting and initialSize 5, two are made; a
		// size at or below the current count adds none.
		while (stack.Count < initialSize)
		{
			GameObject obj = (GameObject)Object.Instantiate(prefab);
			Park(obj, null);
			stack.Push(obj);
		}
	}

	public static GameObject Spawn(string path, Transform parent)
	{
		return Spawn(Prefab(path), parent);
	}

	public static GameObject Spawn(GameObject prefab, Transform parent)
	{
		Stack<GameObject> stack = Waiting(prefab);
		GameObject obj = stack.Count > 0 ? stack.Pop() : (GameObject)Object.Instantiate(prefab);
		obj.transform.SetParent(parent, false);
		obj.SetActive(true);
		// This record is how Recycle tells pool objects from others.
		spawned[obj] = prefab;
		return obj;
	}

	public static GameObject SpawnEffect(string path, Vector3 position = default(Vector3))
	{
		GameObject obj = Spawn(Prefab(path), null);
		obj.transform.position = position;
		return obj;
	}

	// An object the pool did not spawn is destroyed.
	public static void Recycle(GameObject obj, Transform parent = null)
	{
		GameObject prefab;
		// ReferenceEquals catches a true null; the == check below also catches an object Unity has
		// already destroyed, which is only dropped from the spawned map.
		if (ReferenceEquals(obj, null)) return;
		if (obj == null || !spawned.TryGetValue(obj, out prefab))
		{
			spawned.Remove(obj);
			if (obj != null) Object.Destroy(obj);
			return;
		}
		spawned.Remove(obj);
		Park(obj, parent);
		Waiting(prefab).Push(obj);
	}

	public static void RecycleAll()
	{
		// Copies the keys first, because Recycle removes entries from spawned.
		foreach (GameObject obj in new List<GameObject>(spawned.Keys)) Recycle(obj);
	}

	static GameObject Prefab(string path)
	{
		GameObject prefab;
		// A cached entry whose prefab has since been destroyed is loaded again.
		if (!prefabsByPath.TryGetValue(path, out prefab) || prefab == null)
			prefabsByPath[path] = prefab = Resources.Load<GameObject>(path);
		return prefab;
	}

	static Stack<GameObject> Waiting(GameObject prefab)
	{
		Stack<GameObject> stack;
		if (!waiting.TryGetValue(prefab, out stack)) waiting[prefab] = stack = new Stack<GameObject>();
		return stack;
	}

	// Recycled objects wait inactive under the given parent, or under the pool's own object.
	static void Park(GameObject obj, Transform parent)
	{
		if (parent == null)
		{
			if (root == null)
			{
				GameObject go = new GameObject("ObjectPool");
				Object.DontDestroyOnLoad(go);
				root = go.transform;
			}
			parent = root;
		}
		obj.SetActive(false);
		obj.transform.SetParent(parent, false);
	}
}
