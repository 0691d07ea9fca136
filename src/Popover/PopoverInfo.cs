/*
 * Describes the popover control for the control catalog. A fixed type key is matched by the
 * registration attributes and also selects the thumbnail; the display name and tooltip return the
 * same literal.
 */
using Common;
using Autofac;
using UnityEngine;

namespace PopoverControl
{
    [RegisterAttribute(typeof(IControlInfo), "PopoverControl")]
    [ControlCatalog(Type = ControlCatalogAttribute.CatalogType.Toy)]
    internal class PopoverInfo : IControlInfo
    {
        public const string ControlType = "PopoverControl";

        public string ControlName
        {
            get
            {
                return "气泡提示";
            }
        }

        public Texture2D ThumbnailTexture
        {
            get
            {
                // The thumbnail is looked up by the same key that the registration attributes use.
                return ResourceLoader.GetThumbnail(this.Type);
            }
        }

        public string Tooltip
        {
            get
            {
                return "气泡提示";
            }
        }

        public string Type
        {
            get { return ControlType; }
        }
    }
}
