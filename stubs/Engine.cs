// Stand-in for the host side of the Unity engine: it lists the levels, presses keys and runs the
// frames, calling the scripts of the loaded scene. There is no physics: the host calls
// OnTriggerEnter or OnTriggerStay itself.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<KeyValuePair<float, Object>> later = new List<KeyValuePair<float, Object>>();

		// Lists the levels in build order and loads the first.
		public static void Levels(params string[] names)
		{
			Application.levels = names;
			Time.timeScale = 1;
			Application.LoadLevel(0);
		}

		// The key is down in the next frame.
		public static void Press(KeyCode key)
		{
			Input.pressed.Add(key);
		}

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Call("Awake");
			Call("Start");
			Call("FixedUpdate");
			Call("Update");
			foreach (KeyValuePair<float, Object> due in later.Where(d => d.Key <= Time.time).ToList())
			{
				later.Remove(due);
				due.Value.Kill();
			}
			Input.pressed.Clear();
		}

		internal static void Later(float time, Object obj)
		{
			later.Add(new KeyValuePair<float, Object>(time, obj));
		}

		// Calls the method on the enabled scripts of active objects; Awake and Start only once.
		static void Call(string method)
		{
			foreach (GameObject owner in objects.ToList())
				foreach (MonoBehaviour script in owner.components.OfType<MonoBehaviour>().ToList())
				{
					if (script.dead || !script.enabled || !owner.activeInHierarchy)
						continue;
					if ((method == "Awake" || method == "Start") && !script.called.Add(method))
						continue;
					script.GetType().GetMethod(method)?.Invoke(script, null);
				}
		}
	}
}
