/*
 * Stand-in for the Unity engine's camera, rays and physics: an orthographic camera whose rays run
 * along +z, box colliders that are never rotated, rigidbodies with gravity.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Component
	{
		public float orthographicSize = 5;
		/// <summary>
		/// Fixed at 800 by 480 here; in Unity these follow the screen or target texture.
		/// </summary>
		public int pixelWidth = 800;
		public int pixelHeight = 480;

		public static Camera main
		{
			get
			{
				GameObject o = Motor.objetos.Find(g => g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() != null);
				return o == null ? null : o.GetComponent<Camera>();
			}
		}

		float unidade { get { return 2 * orthographicSize / pixelHeight; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (position.x - pixelWidth / 2f) * unidade, c.y + (position.y - pixelHeight / 2f) * unidade, c.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			return new Vector3(pixelWidth / 2f + (position.x - c.x) / unidade, pixelHeight / 2f + (position.y - c.y) / unidade, position.z - c.z);
		}

		/// <summary>
		/// Every camera acts as orthographic here, unrotated, with rays along +z; a Unity camera is
		/// perspective unless set orthographic.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(ScreenToWorldPoint(new Vector3(position.x, position.y, 0)), new Vector3(0, 0, 1)); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }

		// The nearest active collider box that the ray (along +z) meets within maxDistance.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject o in Motor.objetos)
			{
				Collider c = o.GetComponent<Collider>();
				if (c == null || !o.activeInHierarchy) { continue; }
				Vector3 p = o.transform.position, meio = c.size * 0.5f;
				// A ray that starts inside a box hits it here at distance 0; Unity's Raycast does
				// not detect colliders that contain the ray's origin.
				if (Math.Abs(ray.origin.x - p.x) > meio.x || Math.Abs(ray.origin.y - p.y) > meio.y || p.z + meio.z < ray.origin.z) { continue; }
				float distancia = Math.Max(0, p.z - meio.z - ray.origin.z);
				if (distancia > maxDistance || (hitInfo.collider != null && distancia >= hitInfo.distance)) { continue; }
				hitInfo.collider = c;
				hitInfo.distance = distancia;
			}
			return hitInfo.collider != null;
		}
	}

	// A box of the given size centred on the object.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool sobrepoe(Collider outro)
		{
			Vector3 a = transform.position, b = outro.transform.position;
			return Math.Abs(a.x - b.x) * 2 < size.x + outro.size.x && Math.Abs(a.y - b.y) * 2 < size.y + outro.size.y && Math.Abs(a.z - b.z) * 2 < size.z + outro.size.z;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		// The force acts over one step on a body of mass 1.
		public void AddForce(Vector3 force) { velocity = velocity + force * Time.deltaTime; }
	}

	public class Collision
	{
		public GameObject gameObject;
		public Collision(GameObject outro) { gameObject = outro; }
	}

	// Set by the host for each frame, cleared after it; mousePosition stays.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static List<KeyCode> keysDown = new List<KeyCode>();
		public static List<KeyCode> keysHeld = new List<KeyCode>();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetKey(KeyCode key) { return keysHeld.Contains(key) || keysDown.Contains(key); }
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum TouchPhase { Began, Moved }

	public enum KeyCode { A, Q, Escape }
}
