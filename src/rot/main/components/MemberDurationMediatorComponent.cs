// How long a summoned team member stays in the battle, shown at its pivot.
using Artemis.Interface;
using UnityEngine;

namespace rot.main.components
{
	public class MemberDurationMediatorComponent : IComponent
	{
		public HeroData heroData;
		public Transform pivot;
		public float duration;

		public MemberDurationMediatorComponent(HeroData heroData, Transform pivot, double summonTime)
		{
			this.heroData = heroData;
			this.pivot = pivot;
			duration = (float)summonTime;
		}
	}
}
