/*
 * Builds a popover by hand: a root with the Popover component, a PopoverTip child holding
 * Background, Arrow and Container, and Icon, Context and OkButton inside Container.
 */
using UnityEngine;
using UnityEngine.UI;

namespace OwnBuilt.UI
{
	public class PopoverCreator
	{
		public GameObject Create()
		{
			var root = new GameObject("Popover");
			Transform tip = Child("PopoverTip", root.transform).transform;
			Popover popover = root.AddComponent<Popover>();
			popover.BackgroundImage = Child("Background", tip).AddComponent<Image>();
			popover.ArrowImage = Child("Arrow", tip).AddComponent<Image>();
			popover.Container = Child("Container", tip).transform;
			popover.IconImage = Child("Icon", popover.Container).AddComponent<Image>();
			popover.ContextText = Child("Context", popover.Container).AddComponent<Text>();
			popover.OkButton = Child("OkButton", popover.Container).AddComponent<Button>();
			// Must follow the OkButton assignment, since the setter hides that button; the popover
			// starts as a Hint.
			popover.PopoverStyle = PopoverStyle.Hint;
			return root;
		}

		private GameObject Child(string name, Transform parent)
		{
			var child = new GameObject(name);
			child.transform.SetParent(parent);
			return child;
		}
	}
}
