// Stand-in for the Unity engine: only what the scripts and the start call. It makes no sound and draws nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) => (this.r, this.g, this.b, this.a) = (r, g, b, a);
	}

	public static class Mathf
	{
		public static float Atan(float f) => (float)Math.Atan(f);
	}

	public static class Time
	{
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public class GameObject
	{
		static readonly List<GameObject> all = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string name;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		public static GameObject Find(string name) => all.FindLast(o => o.name == name);

		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components)
			{
				var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		// Nothing here sits inside a moved parent.
		public Vector3 position => localPosition;
		// The z angle in degrees: the scripts only turn things in the screen's plane.
		public float angle;

		public void SetParent(Transform parent) => parent.children.Add(this);

		public Transform GetChild(int index) => children[index];

		public void RotateAround(Vector3 point, Vector3 axis, float angle) => this.angle += axis.z * angle;
	}

	public class AudioSource : Component
	{
		public bool isPlaying, loop;
		public float pitch = 1, time;

		// Resumes a paused source; restarts one that is playing.
		public void Play() => (time, isPlaying) = (isPlaying ? 0 : time, true);

		public void Pause() => isPlaying = false;

		public void Stop()
		{
			isPlaying = false;
			time = 0;
		}

		void FixedUpdate()
		{
			if (isPlaying)
			{
				time = Math.Max(0, time + Time.fixedDeltaTime * pitch);
			}
		}
	}

	public class Camera : Component
	{
		// The UI camera on a 1280x720 screen: its centre is 0 and half its height is 1 unit.
		public Vector3 ScreenToWorldPoint(Vector3 p) => new Vector3((p.x - 640) / 360, (p.y - 360) / 360, p.z);
	}
}
