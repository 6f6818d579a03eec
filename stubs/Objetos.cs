/*
 * Stand-in for the Unity engine (namespace UnityEngine): objects, components and the transform
 * hierarchy. A plain replacement that lets the game's scripts run here; it draws nothing.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string nome;
		public virtual string name { get { return nome; } set { nome = value; } }

		// Copies the object, its children and their components field by field; references inside
		// the copied hierarchy point at the copy, as in the engine.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// A component passed as original throws InvalidCastException here; Unity copies that
			// component's whole GameObject and returns the copied component.
			GameObject copia = Motor.copiar((GameObject)original);
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			Motor.entrar(copia);
			return copia;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		/// <summary>
		/// Only a GameObject gets scheduled here; a component passed to Destroy is ignored, whereas
		/// Unity removes that component.
		/// </summary>
		public static void Destroy(Object obj, float t) { Motor.destruir(obj as GameObject, Time.time + t); }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type tipo;
		public RequireComponent(Type requiredComponent) { tipo = requiredComponent; }
	}

	public class GameObject : Object
	{
		internal List<Component> componentes = new List<Component>();
		Transform posicao;
		public string tag = "Untagged";
		public bool active = true;

		// A new object joins the scene being built; Motor.prefab keeps one out of it.
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool nacena)
		{
			this.name = name;
			posicao = AddComponent<Transform>();
			if (nacena) { Motor.objetos.Add(this); }
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return posicao; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public bool activeInHierarchy { get { return active && (posicao.parent == null || posicao.parent.gameObject.activeInHierarchy); } }

		public Component GetComponent(Type type) { return componentes.Find(c => type.IsInstanceOfType(c)); }
		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }
		public T AddComponent<T>() where T : Component, new() { return (T)AddComponent(typeof(T)); }

		internal Component AddComponent(Type tipo)
		{
			foreach (RequireComponent requer in tipo.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(requer.tipo) == null) { AddComponent(requer.tipo); }
			Component componente = (Component)Activator.CreateInstance(tipo);
			componente.objeto = this;
			componentes.Add(componente);
			return componente;
		}
	}

	public class Component : Object
	{
		internal GameObject objeto;
		internal bool iniciado;

		public GameObject gameObject { get { return objeto; } }
		public Transform transform { get { return objeto.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }
		public string tag { get { return objeto.tag; } set { objeto.tag = value; } }
		public override string name { get { return objeto.name; } set { objeto.name = value; } }

		public T GetComponent<T>() where T : Component { return objeto.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component { }

	// position is in the world; a child keeps its localPosition from its parent, so moving the
	// parent moves it. Rotation is kept as angles and moves nothing else.
	public class Transform : Component
	{
		Transform pai;
		internal List<Transform> filhos = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;

		public Transform parent
		{
			get { return pai; }
			set { if (pai != null) { pai.filhos.Remove(this); } pai = value; if (pai != null) { pai.filhos.Add(this); } }
		}
		public Vector3 position
		{
			// World position is the parent's position plus localPosition, ignoring the parent's
			// rotation and any scale, unlike Unity.
			get { return pai == null ? localPosition : pai.position + localPosition; }
			set { localPosition = pai == null ? value : value - pai.position; }
		}
		/// <summary>
		/// Angles are added per axis and stored as they are; Unity composes rotations as
		/// quaternions.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) { rotation.eulerAngles = rotation.eulerAngles + new Vector3(xAngle, yAngle, zAngle); }
		public void Rotate(Vector3 eulers) { Rotate(eulers.x, eulers.y, eulers.z); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion identity { get { return new Quaternion(); } }
	}
}
