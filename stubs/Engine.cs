// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, WaitForSeconds): only the members the game's scripts call and the
// host in Host.cs needs. Unity itself is not rebuilt.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Marks a GameObject for removal at the end of the frame; null does nothing.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
				go.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public string name;
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool destroyed;
		internal bool gone;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Host.objects.Add(this);
		}

		public Transform transform { get; private set; }

		/// <summary>
		/// The first active object of that name that has not been removed, else null.
		/// </summary>
		public static GameObject Find(string name) =>
			Host.objects.Find(o => o.active && !o.gone && o.name == name);

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return default;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>
		/// Like Unity, a UI graphic turns the object's Transform into a RectTransform.
		/// </summary>
		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			if (component is UI.Graphic && !(transform is RectTransform)) {
				RectTransform rect = new RectTransform { gameObject = this, position = transform.position, rotation = transform.rotation, localScale = transform.localScale };
				components[components.IndexOf(transform)] = rect;
				transform = rect;
			}
			components.Add(component);
			return component;
		}

		public void SetActive(bool value) => active = value;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		bool on = true;

		/// <summary>
		/// Switching a started MonoBehaviour back on calls its OnEnable at once.
		/// </summary>
		public bool enabled
		{
			get => on;
			set {
				bool was = on;
				on = value;
				if (value && !was && this is MonoBehaviour behaviour && behaviour.started)
					Host.Call(behaviour, "OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) => Host.Begin(this, routine);

		public void StartCoroutine(string methodName) =>
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes).Invoke(this, null));

		public void StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
