// A stand-in for the Unity engine, which cannot run here: only what src/ and example/ call, and a
// frame step that sends the scripts' messages in the engine's order.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public record struct Vector2(float x, float y)
{
	public static Vector2 zero => new(0, 0);
	public static Vector2 one => new(1, 1);
	public override string ToString() => $"({x}, {y})";
}

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 zero => new(0, 0, 0);
	public static Vector3 one => new(1, 1, 1);
	public static Vector3 forward => new(0, 0, 1);
	public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
	public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt(MathF.Pow(a.x - b.x, 2) + MathF.Pow(a.y - b.y, 2) + MathF.Pow(a.z - b.z, 2));
	public override string ToString() => $"({x:0.#}, {y:0.#}, {z:0.#})";
}

public static class Mathf
{
	public static float Abs(float f) => MathF.Abs(f);
	public static float Sin(float f) => MathF.Sin(f);
}

public static class Time
{
	public static float time, deltaTime;
}

public static class Input
{
	public static Dictionary<string, float> axes = new();
	public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Debug
{
	public static void LogError(object message) => Console.Error.WriteLine(message);
}

public class ScriptableObject { }
public class Sprite { }
public class AudioClip { }

public class WaitForSeconds
{
	public float due;
	public WaitForSeconds(float seconds) => due = Time.time + seconds;
}

public class Material
{
	public Vector2 mainTextureOffset, mainTextureScale = Vector2.one;
	Dictionary<string, float> floats = new();
	public void SetFloat(string name, float value) => floats[name] = value;
	public float GetFloat(string name) => floats.GetValueOrDefault(name);
}

public class GameObject
{
	public static List<GameObject> all = new();
	public string name;
	public Transform transform;
	public bool activeSelf = true;
	List<Component> components;

	public GameObject(string name, params Type[] types)
	{
		this.name = name;
		components = types.Prepend(typeof(Transform)).Select(t => (Component)Activator.CreateInstance(t)).ToList();
		components.ForEach(c => c.gameObject = this);
		transform = (Transform)components[0];
		all.Add(this);
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	IEnumerable<MonoBehaviour> Scripts => components.OfType<MonoBehaviour>();

	/// <summary>
	/// Only this object's scripts are switched and its children are left as they were, unlike
	/// Unity, where deactivating a parent also hides its children.
	/// </summary>
	public void SetActive(bool value)
	{
		if (activeSelf == value)
			return;
		activeSelf = value;
		foreach (var script in Scripts)
			script.Enable(value);
	}

	public static void Frame(float deltaTime)
	{
		Time.deltaTime = deltaTime;
		Time.time += deltaTime;
		Each(s => s.Enable(true));
		Each(s => s.Begin());
		Each(s => s.Send("Update"));
		Each(s => s.Resume());
		Each(s => s.Send("LateUpdate"));
	}

	static void Each(Action<MonoBehaviour> action)
	{
		foreach (var script in all.ToList().Where(o => o.activeSelf).SelectMany(o => o.Scripts))
			action(script);
	}
}

public class Component
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public T GetComponentInChildren<T>() where T : class =>
		GetComponent<T>() ?? transform.children.Select(c => c.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
}

public class Transform : Component, IEnumerable
{
	public Vector3 position, eulerAngles, localScale = Vector3.one;
	public List<Transform> children = new();
	public int childCount => children.Count;
	public Transform GetChild(int index) => children[index];
	public void SetParent(Transform parent) => parent.children.Add(this);
	/// <summary>
	/// Adds to the stored angles without wrapping, so they can pass 360, unlike Unity, whose
	/// eulerAngles always read back within 0 to 360.
	/// </summary>
	public void Rotate(Vector3 eulers) => eulerAngles += eulers;
	public IEnumerator GetEnumerator() => children.GetEnumerator();
}

public class Renderer : Component
{
	public Material material = new();
}

public class Camera : Component
{
	public static Camera main;
}

public class MonoBehaviour : Component
{
	bool awake, enabled, started;
	List<IEnumerator> routines = new();

	public void Send(string message) =>
		GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

	public void Enable(bool value)
	{
		if (enabled == value)
			return;
		enabled = value;
		if (!awake)
			Send("Awake");
		awake = true;
		Send(value ? "OnEnable" : "OnDisable");
	}

	public void Begin()
	{
		if (!started)
			Send("Start");
		started = true;
	}

	/// <summary>
	/// Only routines waiting on a due WaitForSeconds advance; one that yields null stays put,
	/// unlike Unity, which resumes it on the next frame.
	/// </summary>
	public void Resume() =>
		routines.RemoveAll(r => r.Current is WaitForSeconds wait && wait.due <= Time.time && !r.MoveNext());

	public void StartCoroutine(IEnumerator routine)
	{
		if (routine.MoveNext())
			routines.Add(routine);
	}

	public void StopAllCoroutines() => routines.Clear();
}
