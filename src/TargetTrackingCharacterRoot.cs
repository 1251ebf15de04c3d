/*
 * Keeps this object at the world position of the spine transform of the entity tagged "b" (BOSS)
 * or "l" (LEADER). The transform is resolved once in Start and copied every frame in Update.
 */
using Artemis;
using Artemis.Interface;
using drataTo.Utils.Core;
using rot.main.components;
using UnityEngine;

public class TargetTrackingCharacterRoot : MonoBehaviour
{
	public enum TargetType
	{
		LEADER,
		BOSS
	}

	public TargetType targetType;
	Transform target;
	Transform trans;

	void Start()
	{
		string sTag = null;

		switch (targetType)
		{
			case TargetType.BOSS:
				sTag = "b";
				break;
			case TargetType.LEADER:
				sTag = "l";
				break;
		}

		// The lookup happens only once, so later changes to the tagged entity are not picked up.
		target = Service.Get<EntityWorld>().TagManager.GetEntity(sTag).GetComponent<CachingComponent>().GetSpine();

		trans = transform;
	}

	void Update()
	{
		trans.position = target.position;		
	}
}
