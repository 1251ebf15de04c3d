// The player's touch input of a battle; the arena systems are given it. No set-up step of this code base adds it.
using Artemis.System;

namespace rot.main.systems
{
	public class UniversalInputSystem : EntitySystem
	{
	}
}
