// A battle entity's statuses (stun, freeze, ...); AI triggers hear of each new one.
using System;
using Artemis.Interface;
using rot.main.config;

namespace rot.main.components
{
	public class CharacterStatusComponent : IComponent
	{
		public event Action<CharacterStatus> On_AddNewStatus;
	}
}
