/*
 * Exercises the popover control through the same keyed container the host uses, built once by the
 * static constructor, covering module start-up and catalog data, part mounting, property effects,
 * OK handling in edit and play mode, and skin assets.
 */
using Autofac;
using Common;
using Common._3dpControl;
using OwnBuilt.UI;
using PopoverControl;
using UICommon._3dpControl;
using UnityEngine.UI;
using UnityImage;
using Xunit;

public class PopoverTests
{
	static PopoverTests() => DependencyInjection.Build(typeof(PopoverModule).Assembly, typeof(Control).Assembly);

	/// <summary>
	/// Without a key the popover's own key is used; skins are keyed by control type, so that test
	/// passes control.GetType().
	/// </summary>
	private static T Resolve<T>(object key = null) => DependencyInjection.Container.ResolveKeyed<T>(key ?? "PopoverControl");

	/// <summary>
	/// xUnit makes a new instance per test, so each test works on its own freshly created control.
	/// </summary>
	private readonly PopoverControl.PopoverControl control = (PopoverControl.PopoverControl)Resolve<IControlFactory>().Create();

	[Fact]
	public void ModuleStartsAndCatalogListsThePopover()
	{
		var log = new StringWriter();
		Console.SetOut(log);
		new PopoverModule().Initialize(null);
		var info = Resolve<IControlInfo>();
		Assert.Equal(("Module <Popover> Initialize", "气泡提示", "PopoverControl", true), (log.ToString().Trim(), info.ControlName, info.Type, info.ThumbnailTexture != null));
	}

	[Fact]
	public void CreateMountsEachPartOnItsChild()
	{
		Control[] parts = { control.Background, control.Arrow, control.Context, control.Container, control.Icon, control.OkButton };
		Assert.Equal("Background Arrow Context Container Icon OkButton", string.Join(" ", parts.Select(part => part.gameObject.name)));
		Assert.Throws<ArgumentNullException>(() => Resolve<IControlFactory>().Mount(null));
	}

	[Fact]
	public void PropertiesDriveTheParts()
	{
		var heard = PopoverStyle.Hint;
		control.OnPopoverStyleChanged.AddListener(style => heard = style);
		Assert.False(control.OkButton.gameObject.activeSelf);
		control.PopoverStyle = PopoverStyle.Selection;
		control.ArrowPosition = PositionType.Left;
		control.ContextText = "Pick one";
		Assert.Equal((PopoverStyle.Selection, true, 270f, "Pick one"), (heard, control.OkButton.gameObject.activeSelf, control.Arrow.transform.localEulerAngles.z, control.Context.GetComponent<Text>().text));
	}

	[Fact]
	public void EditModeIgnoresOkAndPlayModeHidesASelection()
	{
		control.PopoverStyle = PopoverStyle.Selection;
		IRuntimeContext edit = Resolve<IEditRuntimeContext>(), play = Resolve<IPlayRuntimeContext>();
		edit.Target = play.Target = control;
		var ok = control.OkButton.GetComponent<Button>().onClick;
		// The test expects the control shown again after an edit run and a press despite being
		// hidden, and hidden after a play run and a press.
		play.Run();
		control.gameObject.SetActive(false);
		edit.Run();
		ok.Invoke();
		Assert.True(control.gameObject.activeSelf);
		play.Run();
		ok.Invoke();
		Assert.False(control.gameObject.activeSelf);
	}

	[Fact]
	public void SkinGivesEachPartItsAsset()
	{
		var skin = Resolve<SkinSuiteBase>(control.GetType());
		skin.Apply(control.gameObject);
		var define = new PopoverSkinDefine();
		// Skins is compared as an ordered sequence, so parts must be registered background, arrow,
		// icon, then OK button; the button's skin is no image skin and gives a null name.
		Assert.Equal(new[] { ("Background", define.Background), ("Arrow", define.Arrow), ("Icon", define.Icon), ("OkButton", null) }, skin.Skins.Select(pair => (pair.Key.name, (pair.Value as UnityImageSkinSuite)?.AssetName)));
	}
}
