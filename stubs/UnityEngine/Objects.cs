// A plain stand-in for the Unity 4 engine: objects, components and assets, with only the members the game's scripts call
// and the few a host needs (making a prefab, reading what a script set). Nothing is rendered, played or simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";

		public virtual string name { get => objectName; set => objectName = value; }

		public static Object Instantiate(Object original)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			// Only a GameObject can be passed here, and any other Object fails the cast. Unity
			// instead copies the whole object that a component belongs to and returns the copy of
			// that component.
			Transform from = ((GameObject)original).transform;
			return Instantiate(original, from.position, from.rotation);
		}

		// A live copy in the scene: each component copied with its arrays, its renderer's material copied.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			foreach (Component component in source.components.Where(c => !(c is Transform))) copy.Attach(component.Copy());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			return copy;
		}

		public static void Destroy(Object obj, float t = 0) => Engine.Destroy(obj, t);

		internal Object Clone() => (Object)MemberwiseClone();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			transform = (Transform)Attach(new Transform());
			if (inScene) Engine.scene.Add(this);
		}

		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		// Calls the method of that name on every script of the object, as Unity does.
		public void SendMessage(string methodName, object value)
		{
			// An object with no script that has the method gets no call and nothing is logged.
			// Unity's SendMessage, by default, logs an error when there is no receiver.
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray()) Engine.Send(script, methodName, value);
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public Renderer renderer => gameObject.GetComponent<Renderer>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Collider collider => gameObject.GetComponent<Collider>();
		public GUIText guiText => gameObject.GetComponent<GUIText>();
		public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();

		internal virtual Component Copy()
		{
			Component copy = (Component)Clone();
			foreach (FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				if (field.GetValue(copy) is Array array) field.SetValue(copy, array.Clone());
			}
			return copy;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<Invocation> invocations = new List<Invocation>();

		public void Invoke(string methodName, float time) => invocations.Add(new Invocation { method = methodName, due = Engine.now + time, repeat = -1 });

		public void InvokeRepeating(string methodName, float time, float repeatRate) => invocations.Add(new Invocation { method = methodName, due = Engine.now + time, repeat = repeatRate });

		public void CancelInvoke(string methodName) => invocations.RemoveAll(i => i.method == methodName);

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			copy.invocations = new List<Invocation>();
			return copy;
		}
	}

	internal class Invocation
	{
		public string method;
		public double due;
		public float repeat;
	}

	// No parents: position and rotation are the world's; Translate moves along the world's axes.
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>
		/// Unity's Translate(Vector3) moves in the object's local space by default, so a rotated
		/// object moves differently there than here.
		/// </summary>
		public void Translate(Vector3 translation) => position += translation;

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		public void Rotate(float xAngle, float yAngle, float zAngle) => rotation *= Quaternion.Euler(xAngle, yAngle, zAngle);
	}

	// An orthographic camera looking along +z.
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>
		/// The Camera component's own enabled flag is not checked. Unity returns only an enabled
		/// camera tagged MainCamera.
		/// </summary>
		public static Camera main => Engine.scene.Where(o => o.activeSelf && o.tag == "MainCamera").Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		float unitsPerPixel => orthographicSize / (Screen.height / 2f);

		public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(transform.position.x + (position.x - Screen.width / 2f) * unitsPerPixel,
			transform.position.y + (position.y - Screen.height / 2f) * unitsPerPixel, transform.position.z), new Vector3(0, 0, 1));

		public Vector3 WorldToScreenPoint(Vector3 position) => new Vector3(Screen.width / 2f + (position.x - transform.position.x) / unitsPerPixel,
			Screen.height / 2f + (position.y - transform.position.y) / unitsPerPixel, position.z - transform.position.z);
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Font : Object { }

	// Keeps the main texture's offset and scale only.
	public class Material : Object
	{
		public Texture mainTexture;
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
		public Vector2 mainTextureScale = new Vector2(1, 1);

		public void SetTextureOffset(string propertyName, Vector2 offset)
		{
			if (propertyName == "_MainTex") mainTextureOffset = offset;
		}

		public void SetTextureScale(string propertyName, Vector2 scale)
		{
			if (propertyName == "_MainTex") mainTextureScale = scale;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
		public bool enabled = true;

		internal override Component Copy()
		{
			Renderer copy = (Renderer)base.Copy();
			copy.material = (Material)material.Clone();
			return copy;
		}
	}

	public class MeshRenderer : Renderer { }

	// Its box is centred on the object's position, sized by its localScale.
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public GameObject gameObject;

		public Collision(GameObject gameObject) => this.gameObject = gameObject;
	}

	// Adds up the forces it is given; nothing moves.
	public class Rigidbody : Component
	{
		public Vector3 addedForce;

		public void AddForce(Vector3 force) => addedForce += force;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		/// <summary>
		/// isPlaying stays true once set, because nothing here ends playback. In Unity it turns
		/// false when the clip finishes.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Font font;
		public Material material;
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);

		public bool HitTest(Vector3 screenPosition) => new Rect(transform.position.x * Screen.width + pixelInset.x,
			transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains(screenPosition);
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}
