// A condition that lowers an AI action's points; its public fields are tuned from its config.
using System;
using System.Reflection;

namespace rot.main.ai
{
	public abstract class AbsTrigger
	{
		protected NewMonsterAIComponent aiComponent;
		protected AbsAction action;
		protected ActionTriggerConfig config;

		protected AbsTrigger(NewMonsterAIComponent aiComponent, AbsAction action, ActionTriggerConfig config)
		{
			this.aiComponent = aiComponent;
			this.action = action;
			this.config = config;
			MapValue();
		}

		// Sets each public field the config names; an enum field takes the value as its number.
		protected virtual void MapValue()
		{
			if (config == null) return;
			foreach (var entry in config.values)
			{
				FieldInfo field = GetType().GetField(entry.Key, BindingFlags.Public | BindingFlags.Instance);
				if (field == null) continue;
				field.SetValue(this, field.FieldType.IsEnum ? Enum.ToObject(field.FieldType, (int)entry.Value) : Convert.ChangeType(entry.Value, field.FieldType));
			}
		}

		public abstract bool IsTrigger();

		public abstract void OnTrigger(float deltaTime, ref float point);
	}
}
