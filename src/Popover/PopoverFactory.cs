/*
 * Builds or attaches PopoverControl instances. Create makes a new popover object with
 * PopoverCreator and hands it to Mount, which adds and initializes the control component.
 */
using System;
using Autofac;
using OwnBuilt.UI;
using UnityEngine;
using Common._3dpControl;
using UICommon._3dpControl;

namespace PopoverControl
{
	[RegisterAttribute(typeof(IControlFactory), "PopoverControl")]
	public class PopoverFactory : IControlFactory
	{
		public IControl Create()
		{
			GameObject popover = new PopoverCreator().Create();
			return Mount(popover);
		}

		public IControl Mount(GameObject popover)
		{
			if (popover == null)
				throw new ArgumentNullException("popover");

			return popover.AddComponentAndInitialize<PopoverControl>();
		}
	}

}
