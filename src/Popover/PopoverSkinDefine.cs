/*
 * Holds settable asset names for the background, arrow and icon, each preset to a default.
 */
namespace PopoverControl
{
	/// <summary>
	/// 默认皮肤的资源名
	/// </summary>
	public class PopoverSkinDefine
	{
		public string Background { get; set; } = "PopoverBackground";
		public string Arrow { get; set; } = "PopoverArrow";
		public string Icon { get; set; } = "PopoverIcon";
	}
}
