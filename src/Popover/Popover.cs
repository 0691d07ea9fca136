/*
 * Defines a popover component whose properties write through to its child parts: text, arrow
 * rotation and OK button visibility, with each style set announced to OnPopoverStyleChanged
 * listeners.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace OwnBuilt.UI
{
	public enum PopoverStyle { Hint, Selection }

	public enum PositionType { Bottom, Right, Top, Left }

	public class PopoverStyleChangedEvent : UnityEvent<PopoverStyle> { }

	public class Popover : MonoBehaviour
	{
		private PopoverStyle popoverStyle;

		public Image BackgroundImage;
		public Image ArrowImage;
		public Image IconImage;
		public Text ContextText;
		public Transform Container;
		public Button OkButton;
		public PopoverStyleChangedEvent OnPopoverStyleChanged = new PopoverStyleChangedEvent();

		public string Context
		{
			get { return ContextText.text; }
			set { ContextText.text = value; }
		}

		public PopoverStyle PopoverStyle
		{
			get { return popoverStyle; }
			set
			{
				popoverStyle = value;
				OkButton.gameObject.SetActive(value == PopoverStyle.Selection);
				OnPopoverStyleChanged.Invoke(value);
			}
		}

		/// <summary>
		/// 箭头默认朝下，其他方向逆时针转90度
		/// </summary>
		public PositionType ArrowPosition
		{
			// Divides the z angle by 90, so Left, stored as 270, reads back as 3; a cast from
			// float truncates any angle between quarter turns.
			get { return (PositionType)(ArrowImage.transform.localEulerAngles.z / 90); }
			set { ArrowImage.transform.localEulerAngles = new Vector3(0, 0, (int)value * 90); }
		}
	}
}
