/*
 * Two runtime contexts prepare a PopoverControl target when run. The edit context shows the
 * control and, for the Selection style, strips the OK button's click listeners. The play context
 * strips them too, then wires the button to hide the popover. Both find the button by a fixed
 * child path and do nothing on Exit.
 */
using Common;
using UnityEngine;
using UnityEngine.UI;
using Autofac;
using UnityEngine.Events;
using OwnBuilt.UI;
using UICommon._3dpControl;
using Newtonsoft.Json;

namespace PopoverControl
{
	[RegisterAttribute(typeof(IEditRuntimeContext), "PopoverControl")]
	public class PopoverEditRuntimeContext : IEditRuntimeContext
	{
		public GameObject gameObject { get; set; }

		public object Target { get; set; }

		public void Exit()
		{

		}

		public void Run()
		{
			PopoverControl control = Target as PopoverControl;
			if (control != null)
			{
				control.gameObject.SetActive(true);
				if (control.PopoverStyle == PopoverStyle.Selection)
				{
					var ok = control.transform.Find("PopoverTip/Container/OkButton");
					var btn = ok.GetComponent<Button>();
					// With the listeners cleared, clicking OK while editing does not hide the
					// popover.
					btn.onClick.RemoveAllListeners();
				}
			}
		}
	}


	[RegisterAttribute(typeof(IPlayRuntimeContext), "PopoverControl")]
	public class PopoverPlayRuntimeContext : IPlayRuntimeContext
	{
		public GameObject gameObject { get; set; }

		public object Target { get; set; }

		public void Exit()
		{

		}

		public void Run()
		{
			PopoverControl control = Target as PopoverControl;
			if (control != null && control.PopoverStyle == PopoverStyle.Selection)
			{
				var ok = control.transform.Find("PopoverTip/Container/OkButton");
				var btn = ok.GetComponent<Button>();
				// Clearing first means repeated Run calls leave one hide listener instead of
				// stacking them.
				btn.onClick.RemoveAllListeners();
				btn.onClick.AddListener(() => control.gameObject.SetActive(false));
			}
		}

	}
}
