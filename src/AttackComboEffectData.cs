// What a hero's model prefab says of its attacks, movement, voices and the effects on its joints.
using UnityEngine;

public class AttackComboEffectData : MonoBehaviour
{
	public AttackEffectData Atk1;
	public float customMiniBossScale = 1f;
	// With isConfigBaseMovingSpd, the moving animation plays movingSpeed / baseMovingSpeed times faster.
	public bool isConfigBaseMovingSpd;
	public float movingSpeed;
	public float baseMovingSpeed;
	public string victoryVoicePath;
	public string defeatVoicePath;
	// Effect i hangs on the joint named jointNames[i].
	public string[] jointNames;
	public string[] jointEffectPaths;

	public void InitializeEffectOnJoint()
	{
		for (int i = 0; i < jointNames.Length; i++)
		{
			Transform joint = FindJoint(transform, jointNames[i]);
			if (joint != null) ObjectPool.Spawn(jointEffectPaths[i], joint);
		}
	}

	static Transform FindJoint(Transform t, string name)
	{
		if (t.name == name) return t;
		for (int i = 0; i < t.childCount; i++)
		{
			Transform found = FindJoint(t.GetChild(i), name);
			if (found != null) return found;
		}
		return null;
	}
}
