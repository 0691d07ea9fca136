/*
 * Wraps a Popover component as an editor control. On awake it finds the Popover on the same
 * object, then mounts child controls onto the popover's image, text and button objects through
 * factories resolved from the dependency-injection container. Style, arrow position, context text
 * and the style-changed event are pass-through properties that read and write the Popover
 * directly, so using them before OnAwake sets Popover fails.
 */
using UnityImage;
using UnityText;
using UnityButton;
using OwnBuilt.UI;
using UnityEngine;
using UICommon.Serialize;
using System.ComponentModel;
using Autofac;
using Tomato.Exceptions;
using Common;
using Common._3dpControl;
using Newtonsoft.Json;


namespace PopoverControl
{
	[RegisterAttribute(typeof(IControl), "PopoverControl")]
	[DefaultValueClass]
	public class PopoverControl : Control
	{
		[JsonIgnore]
		public PopoverStyleChangedEvent OnPopoverStyleChanged
		{
			get
			{
				return Popover.OnPopoverStyleChanged;

			}
			set
			{
				Popover.OnPopoverStyleChanged = value;

			}
		}

		[DefaultValueAttribute(PopoverStyle.Hint)]
		public PopoverStyle PopoverStyle
		{
			get
			{
				return Popover.PopoverStyle;
			}

			set
			{
				Popover.PopoverStyle = value;
			}
		}

		[DefaultValueAttribute(PositionType.Bottom)]
		public PositionType ArrowPosition
		{
			get
			{
				return Popover.ArrowPosition;
			}
			set
			{
				Popover.ArrowPosition = value;
			}
		}

		public UnityImage.UnityImage Background { get; set; }

		public Control Container { get; set; }

		public UnityImage.UnityImage Arrow { get; set; }

		public UnityText.UnityText Context { get; set; }

		public UnityText.UnityText Title { get; set; }

		public UnityImage.UnityImage Icon { get; set; }

		public UnityButton.UnityButton OkButton { get; set; }

		public string ContextText
		{
			get
			{
				return Popover.Context;
			}
			set
			{
				Popover.Context = value;
			}
		}

		[JsonIgnore]
		public Popover Popover { get; private set; }


		protected override void OnAwake()
		{
			base.OnAwake();
			// Popover must be set before Assignment runs, because Assignment reads its child
			// object references.
			Popover = GetComponent<Popover>();

			Assignment();
		}

		private void Assignment()
		{
			Background = MountControl<UnityImage.UnityImage>(Popover.BackgroundImage.gameObject);
			Arrow = MountControl<UnityImage.UnityImage>(Popover.ArrowImage.gameObject);
			Context = MountControl<UnityText.UnityText>(Popover.ContextText.gameObject);
			// The container gets a ContainerControl added directly rather than going through a
			// factory mount.
			Container = Popover.Container.gameObject.AddComponent<ContainerControl>();
			Icon = MountControl<UnityImage.UnityImage>(Popover.IconImage.gameObject);
			OkButton = MountControl<UnityButton.UnityButton>(Popover.OkButton.gameObject);
		}

		private T MountControl<T>(GameObject controlTemplate) where T: Control
		{
			// The factory key is the control type's short class name; for example, T =
			// UnityImage.UnityImage gives the key "UnityImage".
			var controlFactory = DependencyInjection.Container.ResolveKeyed<IControlFactory>(typeof(T).Name);
			if (controlFactory == null)
			{
				throw new NotFoundComponentException("controlFactory");
			}

			// The as-cast yields null instead of throwing if the factory mounts a different
			// control type.
			return controlFactory.Mount(controlTemplate) as T;
		}

	}

}
