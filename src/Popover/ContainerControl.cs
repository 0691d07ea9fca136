/*
 * Plain Control subclass attached to the popover's container object; it adds no behaviour of its
 * own.
 */
using UnityEngine;
using Common._3dpControl;

namespace PopoverControl
{
	/// <summary>
	/// 自定义Container，目的是让编辑器上Container上挂载的Control可以被引用
	/// </summary>
	internal class ContainerControl : Control
	{
		protected override void OnAwake()
		{
			base.OnAwake();
		}
	}
}
