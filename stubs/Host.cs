// Stand-in for the host editor and its controls: only what the popover calls.
using System.Reflection;
using Autofac;
using Common._3dpControl;
using UICommon._3dpControl;
using UnityEngine;

namespace Autofac
{
	public class RegisterAttribute(Type service, object key) : Attribute
	{
		public Type Service => service;
		public object Key => key;
	}
}

namespace Common
{
	public static class DependencyInjection
	{
		public static IContainer Container { get; private set; }

		public static void Build(params Assembly[] assemblies)
		{
			var builder = new ContainerBuilder();
			foreach (var type in assemblies.SelectMany(assembly => assembly.GetTypes()))
				foreach (var register in type.GetCustomAttributes<RegisterAttribute>())
					builder.RegisterType(type).Keyed(register.Key, register.Service);
			Container = builder.Build();
		}
	}

	public interface IControlInfo
	{
		string ControlName { get; }
		Texture2D ThumbnailTexture { get; }
		string Tooltip { get; }
		string Type { get; }
	}

	public class ControlCatalogAttribute : Attribute
	{
		public enum CatalogType { Toy }

		public CatalogType Type { get; set; }
	}

	public static class ResourceLoader
	{
		public static Texture2D GetThumbnail(string type) => new Texture2D(64, 64);
	}
}

namespace Common._3dpControl
{
	public interface IControl { }

	public class Control : MonoBehaviour, IControl
	{
		internal override void Awake() => OnAwake();
		protected virtual void OnAwake() { }
	}

	public interface IControlFactory
	{
		IControl Create();
		IControl Mount(GameObject template);
	}

	public class ControlFactory<T> : IControlFactory where T : Control, new()
	{
		public IControl Create() => Mount(new GameObject(typeof(T).Name));
		public IControl Mount(GameObject template) => template.AddComponent<T>();
	}
}

namespace UICommon._3dpControl
{
	public static class GameObjectExtensions
	{
		public static T AddComponentAndInitialize<T>(this GameObject gameObject) where T : Component, new() => gameObject.AddComponent<T>();
	}

	public interface IRuntimeContext
	{
		object Target { get; set; }
		void Run();
	}

	public interface IEditRuntimeContext : IRuntimeContext { }

	public interface IPlayRuntimeContext : IRuntimeContext { }

	public class SkinSuiteBase
	{
		public virtual string DefaultIdentifier { get; set; }
		public Dictionary<GameObject, SkinSuiteBase> Skins { get; } = new Dictionary<GameObject, SkinSuiteBase>();

		public void Apply(GameObject target) => OnApply(target);
		protected virtual void OnApply(GameObject target) { }

		protected void RegisterAsSkin(GameObject part, SkinSuiteBase skin)
		{
			skin.Apply(part);
			Skins[part] = skin;
		}
	}
}

namespace UICommon.Serialize
{
	public class DefaultValueClassAttribute : Attribute { }
}

namespace Tomato.Exceptions
{
	public class NotFoundComponentException(string message) : Exception(message) { }
}

namespace Tomato.Modularity
{
	public class ModuleAttribute : Attribute
	{
		public string ModuleName { get; set; }
		public bool OnDemand { get; set; }
	}

	public interface IModule
	{
		void Initialize(object parameter);
	}
}

namespace UnityImage
{
	public class UnityImage : Control { }

	[Register(typeof(IControlFactory), "UnityImage")]
	public class UnityImageFactory : ControlFactory<UnityImage> { }

	public class UnityImageSkinSuite : SkinSuiteBase
	{
		public string AssetName { get; set; }
	}
}

namespace UnityText
{
	public class UnityText : Control { }

	[Register(typeof(IControlFactory), "UnityText")]
	public class UnityTextFactory : ControlFactory<UnityText> { }
}

namespace UnityButton
{
	public class UnityButton : Control { }

	[Register(typeof(IControlFactory), "UnityButton")]
	public class UnityButtonFactory : ControlFactory<UnityButton> { }

	public class UnityButtonSkinSuite : SkinSuiteBase { }
}
