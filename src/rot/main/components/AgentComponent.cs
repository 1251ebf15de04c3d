// A battle entity's avoidance agent: how far it keeps from others, how far ahead it looks and how fast it may move.
using Artemis.Interface;

namespace rot.main.components
{
	public class AgentComponent : IComponent
	{
		// The agent's settings, named as the avoidance simulator names them.
		public class Agent
		{
			public float radius_;
			public float neighborDist_;
			public float maxSpeed_;
			public float timeHorizon_;
		}

		public Agent agent = new Agent();

		public AgentComponent(float radius, float maxSpeed)
		{
			agent.radius_ = agent.neighborDist_ = radius;
			agent.maxSpeed_ = maxSpeed;
		}

		public void SetTimeHorizon(float seconds)
		{
			agent.timeHorizon_ = seconds;
		}
	}
}
