/*
 * Skin suite for popovers. Applying it registers child skin suites on the background, arrow, icon
 * and OK button, each found under a fixed path. The three images share this suite's identifier and
 * take their asset names from PopoverSkinDefine; the button gets a default button skin suite.
 */
using Common;
using Autofac;
using UnityEngine;
using OwnBuilt.UI;
using UnityImage;
using UnityButton;
using UICommon._3dpControl;

namespace PopoverControl
{
    [RegisterAttribute(typeof(SkinSuiteBase), typeof(PopoverControl))]
    public class PopoverSkinSuite : SkinSuiteBase
    {
		public override string DefaultIdentifier { get; set; } = "54aff00c-67d7-49de-8cc1-7596359d60ce";


		public PopoverSkinDefine PopoverSkinDefine { get; set; } = new PopoverSkinDefine();

        protected override void OnApply(GameObject target)
        {
            // Transform.Find returns null for a missing path, so .gameObject throws if the target
            // lacks the expected PopoverTip hierarchy.
            GameObject backGround = target.transform.Find("PopoverTip/Background").gameObject;
            RegisterAsSkin(backGround, new UnityImageSkinSuite() { DefaultIdentifier = DefaultIdentifier, AssetName = PopoverSkinDefine.Background });

            GameObject arrow = target.transform.Find("PopoverTip/Arrow").gameObject;
            RegisterAsSkin(arrow, new UnityImageSkinSuite() { DefaultIdentifier = DefaultIdentifier, AssetName = PopoverSkinDefine.Arrow });

            GameObject icon = target.transform.Find("PopoverTip/Container/Icon").gameObject;
            RegisterAsSkin(icon, new UnityImageSkinSuite() { DefaultIdentifier = DefaultIdentifier, AssetName = PopoverSkinDefine.Icon });

            GameObject okButton = target.transform.Find("PopoverTip/Container/OkButton").gameObject;
            RegisterAsSkin(okButton, new UnityButtonSkinSuite());
        }
    }
}
