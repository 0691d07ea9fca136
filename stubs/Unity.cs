// Stand-in for the Unity engine: only what the popover calls.
using UnityEngine.Events;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal virtual void Awake() { }
	}

	public class MonoBehaviour : Component { }

	public class GameObject
	{
		private readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public string name { get; set; }
		public Transform transform { get; }
		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			// Awake runs here even on an inactive object; Unity waits until the object is
			// activated.
			component.Awake();
			return component;
		}
	}

	public class Transform : Component
	{
		private readonly List<Transform> children = new List<Transform>();

		public Vector3 localEulerAngles { get; set; }

		/// <summary>
		/// Only appends to the parent's children in this stub; Unity also detaches the transform
		/// from any earlier parent.
		/// </summary>
		public void SetParent(Transform parent) => parent.children.Add(this);

		public Transform Find(string path)
		{
			Transform found = this;
			foreach (var name in path.Split('/'))
				found = found?.children.FirstOrDefault(child => child.gameObject.name == name);
			return found;
		}
	}

	public record struct Vector3(float x, float y, float z);

	public record Texture2D(int width, int height);

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour { }

	public class Text : MonoBehaviour
	{
		public string text { get; set; }
	}

	public class Button : MonoBehaviour
	{
		public UnityEvent onClick { get; } = new UnityEvent();
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent<T>
	{
		private Action<T> calls;

		public void AddListener(Action<T> call) => calls += call;
		public void RemoveAllListeners() => calls = null;
		public void Invoke(T arg) => calls?.Invoke(arg);
	}

	public class UnityEvent : UnityEvent<object>
	{
		public void AddListener(Action call) => AddListener(_ => call());
		public void Invoke() => Invoke(null);
	}
}
