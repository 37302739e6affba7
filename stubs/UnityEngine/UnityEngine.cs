// A stand-in for the parts of Unity's engine that src/ calls, not the engine: one flat floor at y = 0, nothing else collides, no rendering.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		// Around z, then x, then y, in degrees.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Turn(0, 1, 0, y) * Turn(1, 0, 0, x) * Turn(0, 0, 1, z);
		}

		static Quaternion Turn(float ax, float ay, float az, float degrees)
		{
			float half = degrees * (float)Math.PI / 360f, s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(r.x, r.y, r.z);
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		// A half goes to the even number, as Unity's does.
		public static float Round(float f) => (float)Math.Round(f);
		public static float Sqrt(float f) => (float)Math.Sqrt(f);
	}

	// The host sets these each frame.
	public static class Time
	{
		public static float deltaTime;
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<string> down = new HashSet<string>();
		/// <summary>
		/// An axis name that was never set gives 0 in this stub, where Unity throws an
		/// ArgumentException for an axis not set up in its input settings.
		/// </summary>
		public static float GetAxis(string name) => axes.TryGetValue(name, out float value) ? value : 0f;
		public static bool GetButtonDown(string name) => down.Contains(name);
		public static bool GetKeyDown(string name) => down.Contains(name);
	}

	public enum CursorLockMode { None, Locked }

	public static class Cursor
	{
		public static CursorLockMode lockState;
	}

	public struct LayerMask { }

	public static class Physics
	{
		/// <summary>
		/// The layer mask is ignored and only the floor counts, where Unity tests the sphere
		/// against colliders on the masked layers.
		/// </summary>
		public static bool CheckSphere(Vector3 position, float radius, LayerMask layerMask) => position.y - radius <= 0f;
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
		public Vector3 right => localRotation * new Vector3(1, 0, 0);
		public Vector3 forward => localRotation * new Vector3(0, 0, 1);
		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
	}

	public class Component
	{
		public Transform transform;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class CharacterController : Component
	{
		/// <summary>
		/// Returns nothing, where Unity returns CollisionFlags, and stops only at the floor.
		/// </summary>
		public void Move(Vector3 motion)
		{
			Vector3 p = transform.position + motion;
			p.y = Math.Max(p.y, 0f);
			transform.position = p;
		}
	}

	public class GameObject
	{
		public Transform transform = new Transform();
		List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { transform = transform };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public int fontSize;
	}
}
