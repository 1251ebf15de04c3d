/*
 * Shows an event tab button only while the event named by its type is available. When the button
 * gets switched off, its toggled objects are hidden first, and then the parent table is laid out
 * again.
 */
using UnityEngine;

namespace rot.main.view
{
	public class SelectEventBtnView : MonoBehaviour
	{
		public enum EventType
		{
			Recharge,
			ScenarioClear,
			GemAccumulation,
		}

		public EventType	type;
		private UITable 	parentTable;

		void Awake ()
		{
			parentTable = transform.parent.GetComponent<UITable>();
		}

		void OnEnable ()
		{
			Show();
		}

		void Show()
		{
			bool activevStatus = Utils.CheckEventAvailable(type.ToString());
			// The button's UIToggledObjects targets are turned off only when a visible button
			// becomes unavailable, so they are not left active after it hides.
			if (NGUITools.GetActive(gameObject) && !activevStatus)
			{
				UIToggledObjects toggled = GetComponent<UIToggledObjects>();
				if (toggled)
				{
					for (int i = 0; i < toggled.activate.Count; i++)
					{
						NGUITools.SetActive(toggled.activate[i], false);
					}
				}
			}
			NGUITools.SetActive(gameObject, activevStatus);
			parentTable.Reposition();
		}
	}
}
