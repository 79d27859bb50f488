// Stand-in for Unity's engine (UnityEngine), not the real thing: objects, components and transforms.
using System.Collections.Generic;
using System.Linq;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			((GameObject)obj).destroyed = true;
		}

		// Clones the GameObject with its tag, scale and components (field values copied) into the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject from = (GameObject)original;
			GameObject copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = from.transform.localScale;
			foreach (Component component in from.components.Skip(1))
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			Engine.Made(copy);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		internal readonly List<Component> components = new List<Component>();

		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.identity;

		public Vector3 localScale = new Vector3(1, 1, 1);

		// Moves along the object's own axes.
		public void Translate(float x, float y, float z)
		{
			position = (Vector3)((N.Vector3)position + N.Vector3.Transform(new N.Vector3(x, y, z), (N.Quaternion)rotation));
		}

		// Turns about the object's own axes, in degrees (Z, then X, then Y).
		public void Rotate(float x, float y, float z)
		{
			float toRadians = System.MathF.PI / 180;
			rotation = (Quaternion)((N.Quaternion)rotation * N.Quaternion.CreateFromYawPitchRoll(y * toRadians, x * toRadians, z * toRadians));
		}

		// Points the object's forward axis (+Z) at the target, keeping its up axis toward world up.
		public void LookAt(Transform target)
		{
			N.Vector3 forward = (N.Vector3)target.position - (N.Vector3)position;
			if (forward != N.Vector3.Zero)
			{
				rotation = (Quaternion)N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -forward, N.Vector3.UnitY));
			}
		}
	}
}
