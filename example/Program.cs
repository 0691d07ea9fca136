// Plays the host editor's part.
using System.Reflection;
using Autofac;
using Common;
using Common._3dpControl;
using OwnBuilt.UI;
using PopoverControl;
using Tomato.Modularity;
using UICommon._3dpControl;
using UnityEngine.UI;
using UnityImage;

Assembly[] assemblies = { typeof(PopoverModule).Assembly, typeof(Control).Assembly };
// The container is built once from the Register attributes of both assemblies, so this must come
// before any Resolve call.
DependencyInjection.Build(assemblies);
// Of all types scanned, only those whose Module attribute has OnDemand false are created and
// initialized, each with a null parameter.
foreach (var type in assemblies.SelectMany(assembly => assembly.GetTypes()))
	if (type.GetCustomAttribute<ModuleAttribute>() is { OnDemand: false })
		((IModule)Activator.CreateInstance(type)).Initialize(null);
T Resolve<T>(object key) => DependencyInjection.Container.ResolveKeyed<T>(key);

var info = Resolve<IControlInfo>("PopoverControl");
Console.WriteLine($"{info.ControlName}, {info.Tooltip}, {info.Type}, {info.ThumbnailTexture}");

// The info's Type string is also the factory's key; the cast throws if that factory makes anything
// but a PopoverControl.
var control = (PopoverControl.PopoverControl)Resolve<IControlFactory>(info.Type).Create();
// Subscribed first so the style set below is printed.
control.OnPopoverStyleChanged.AddListener(style => Console.WriteLine($"Style: {style}"));
// Arguments are style, arrow position and text in that order; an unknown enum name makes
// Enum.Parse throw.
control.PopoverStyle = Enum.Parse<PopoverStyle>(args[0]);
control.ArrowPosition = Enum.Parse<PositionType>(args[1]);
control.ContextText = args[2];
var ok = control.OkButton.gameObject;
Console.WriteLine($"Context: {control.Context.GetComponent<Text>().text}, Arrow: {control.Arrow.transform.localEulerAngles}, OK: {ok.activeSelf}");

var skin = Resolve<SkinSuiteBase>(control.GetType());
skin.Apply(control.gameObject);
foreach (var (part, got) in skin.Skins)
	Console.WriteLine($"{part.name}: {got.GetType().Name} {(got as UnityImageSkinSuite)?.AssetName}");

foreach (IRuntimeContext mode in new object[] { Resolve<IEditRuntimeContext>(info.Type), Resolve<IPlayRuntimeContext>(info.Type) })
{
	mode.Target = control;
	mode.Run();
	ok.GetComponent<Button>().onClick.Invoke();
	Console.WriteLine($"{mode.GetType().Name}, OK pressed, shown: {control.gameObject.activeSelf}");
}
