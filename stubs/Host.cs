// Stand-in for the part of the Unity engine that runs a scene: the frame loop that sends Start,
// Update and OnEnable, runs coroutines in scaled time and removes destroyed objects, plus what a
// player or the physics would cause (trigger contacts, touches, reachability) and a record of the
// scenes asked for. Not Unity; a plain host so the game's scripts can run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
	public static class Host
	{
		/// <summary>
		/// Length of one frame in seconds at timeScale 1.
		/// </summary>
		public const float Step = 0.02f;
		public const int ScreenWidth = 800;
		public const int ScreenHeight = 480;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static double time;

		/// <summary>
		/// Every scene index passed to Application.LoadLevel, in order.
		/// </summary>
		public static readonly List<int> LevelsAsked = new List<int>();
		public static bool QuitAsked;
		public static readonly List<Touch> Touches = new List<Touch>();
		/// <summary>
		/// Every exception a callback threw; each is also written out.
		/// </summary>
		public static readonly List<Exception> Errors = new List<Exception>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double until;
		}

		/// <summary>
		/// A fresh scene: no objects, timeScale 1, nothing loaded, asked or saved.
		/// </summary>
		public static void Reset()
		{
			objects.Clear();
			routines.Clear();
			time = 0;
			Time.timeScale = 1;
			LevelsAsked.Clear();
			QuitAsked = false;
			Touches.Clear();
			Errors.Clear();
			PlayerPrefs.values.Clear();
			AudioListener.pause = false;
			Application.loadedLevel = 0;
			Application.internetReachability = NetworkReachability.NotReachable;
		}

		/// <summary>
		/// One frame: OnEnable and Start for behaviours not yet started, Update, coroutines whose
		/// wait is over, then removal of destroyed objects.
		/// </summary>
		public static void Frame()
		{
			time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in Live()) {
				if (behaviour.started || !behaviour.enabled)
					continue;
				behaviour.started = true;
				Call(behaviour, "OnEnable");
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in Live())
				if (behaviour.started && behaviour.enabled)
					Call(behaviour, "Update");
			foreach (Routine routine in routines.ToArray())
				if (!Running(routine.owner))
					routines.Remove(routine);
				// The margin absorbs the rounding of the summed frame steps.
				else if (routine.until <= time + 1e-5)
					Advance(routine);
			foreach (GameObject go in objects)
				go.gone |= go.destroyed;
			objects.RemoveAll(go => go.gone);
		}

		/// <summary>
		/// Runs frames for this many seconds of unscaled time.
		/// </summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / Step); i > 0; i--)
				Frame();
		}

		/// <summary>
		/// A trigger contact: OnTriggerEnter2D(Collider2D) on each script of the target, if the
		/// target is in the scene and has a collider switched on.
		/// </summary>
		public static void Contact(GameObject target, GameObject from = null)
		{
			if (target.gone || !target.active)
				return;
			if (!target.components.Exists(c => c is Collider2D collider && collider.enabled))
				return;
			foreach (Component component in target.components.ToArray())
				if (component is MonoBehaviour behaviour)
					Call(behaviour, "OnTriggerEnter2D", from?.GetComponent<Collider2D>());
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.active && !go.gone)
					foreach (Component component in go.components)
						if (component is MonoBehaviour behaviour)
							live.Add(behaviour);
			return live;
		}

		static bool Running(MonoBehaviour behaviour) =>
			behaviour.gameObject.active && !behaviour.gameObject.gone;

		/// <summary>
		/// Calls a message by name, public or private, in the script's class or a base class; an
		/// IEnumerator result runs as a coroutine.
		/// </summary>
		internal static void Call(MonoBehaviour behaviour, string message, params object[] args)
		{
			if (!Running(behaviour))
				return;
			for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType) {
				MethodInfo method = Array.Find(type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly),
					m => m.Name == message && Takes(m.GetParameters(), args.Length));
				if (method == null)
					continue;
				try {
					if (method.Invoke(behaviour, args) is IEnumerator routine)
						Begin(behaviour, routine);
				} catch (TargetInvocationException e) {
					Report(e.InnerException);
				}
				return;
			}
		}

		/// <summary>
		/// Messages take nothing, but OnTriggerEnter2D, which takes exactly one Collider2D.
		/// </summary>
		static bool Takes(ParameterInfo[] parameters, int count) =>
			parameters.Length == count && (count == 0 || parameters[0].ParameterType == typeof(Collider2D));

		/// <summary>
		/// Starts a coroutine: it runs to its first yield at once.
		/// </summary>
		internal static void Begin(MonoBehaviour owner, IEnumerator steps)
		{
			Routine routine = new Routine { owner = owner, steps = steps };
			routines.Add(routine);
			Advance(routine);
		}

		static void Advance(Routine routine)
		{
			try {
				if (routine.steps.MoveNext()) {
					routine.until = time + ((routine.steps.Current as WaitForSeconds)?.seconds ?? 0);
					return;
				}
			} catch (Exception e) {
				Report(e);
			}
			routines.Remove(routine);
		}

		static void Report(Exception e)
		{
			Errors.Add(e);
			Console.Error.WriteLine(e);
		}
	}
}
