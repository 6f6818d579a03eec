/*
 * Stand-in for the Unity engine's player loop and scene loading, with Time, Random, Application,
 * Debug and PlayerPrefs. The host (example/) registers each scene as code that builds its objects,
 * opens the first one and runs frames. What a player would see or hear outside the scene's
 * objects is written as one line on standard output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		static Dictionary<string, Action> cenas = new Dictionary<string, Action>();
		static Dictionary<GameObject, float> adestruir = new Dictionary<GameObject, float>();
		static HashSet<(Collider, Collider)> contatos = new HashSet<(Collider, Collider)>();
		internal static string carregar;
		public static List<GameObject> objetos = new List<GameObject>();
		public static string cena;
		public static bool saiu;

		public static void registrar(string nome, Action construir) { cenas[nome] = construir; }

		// An object kept out of the scene, to be copied with Instantiate: it gets no calls.
		public static GameObject prefab(string nome) { return new GameObject(nome, false); }

		// Empties the scene, builds the one registered under nome and wakes all its objects;
		// their Start comes before their first Update.
		public static void abrir(string nome)
		{
			Action construir;
			carregar = null;
			if (!cenas.TryGetValue(nome, out construir)) { Console.WriteLine("scene not found: " + nome); return; }
			objetos.Clear();
			adestruir.Clear();
			contatos.Clear();
			cena = nome;
			construir();
			Console.WriteLine("scene loaded: " + nome);
			foreach (GameObject o in objetos.ToArray()) { chamar(o, "Awake"); }
		}

		// One frame: Start where due, Update for each active object, physics, then what was
		// destroyed goes, time moves one step, input is cleared and a requested scene loads.
		public static void quadro()
		{
			GameObject[] ativos = objetos.Where(o => o.activeInHierarchy).ToArray();
			foreach (GameObject o in ativos)
				foreach (Component c in o.componentes.ToArray())
					if (!c.iniciado) { c.iniciado = true; chamar(c, "Start"); }
			foreach (GameObject o in ativos)
				if (o.activeInHierarchy) { chamar(o, "Update"); }
			fisica();
			foreach (var par in adestruir.Where(p => p.Value <= Time.time).ToArray()) { adestruir.Remove(par.Key); remover(par.Key); }
			Time.time += Time.deltaTime;
			Input.touches = new Touch[0];
			Input.mouseDown = false;
			Input.keysDown.Clear();
			Input.keysHeld.Clear();
			if (carregar != null) { abrir(carregar); }
		}

		internal static void destruir(GameObject o, float quando)
		{
			if (o != null && (!adestruir.ContainsKey(o) || adestruir[o] > quando)) { adestruir[o] = quando; }
		}

		static void remover(GameObject o)
		{
			objetos.Remove(o);
			foreach (Transform filho in o.transform.filhos) { remover(filho.gameObject); }
		}

		internal static void entrar(GameObject o)
		{
			objetos.Add(o);
			chamar(o, "Awake");
			foreach (Transform filho in o.transform.filhos) { entrar(filho.gameObject); }
		}

		internal static GameObject copiar(GameObject original)
		{
			var mapa = new Dictionary<Object, Object>();
			GameObject copia = clonar(original, mapa);
			foreach (var par in mapa)
				if (par.Key is Component && !(par.Key is Transform)) { copiarcampos((Component)par.Key, (Component)par.Value, mapa); }
			return copia;
		}

		static GameObject clonar(GameObject original, Dictionary<Object, Object> mapa)
		{
			GameObject copia = new GameObject(original.name, false);
			copia.tag = original.tag;
			copia.active = original.active;
			copia.transform.rotation = original.transform.rotation;
			mapa[original] = copia;
			mapa[original.transform] = copia.transform;
			foreach (Component c in original.componentes)
				if (!(c is Transform)) { mapa[c] = copia.AddComponent(c.GetType()); }
			foreach (Transform filho in original.transform.filhos)
			{
				Transform novo = clonar(filho.gameObject, mapa).transform;
				novo.parent = copia.transform;
				novo.localPosition = filho.localPosition;
			}
			return copia;
		}

		static void copiarcampos(Component de, Component para, Dictionary<Object, Object> mapa)
		{
			for (Type t = de.GetType(); t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo campo in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					object valor = campo.GetValue(de);
					Object copia;
					if (valor is Object && mapa.TryGetValue((Object)valor, out copia)) { valor = copia; }
					campo.SetValue(para, valor);
				}
			// Each copy draws with a material of its own.
			Renderer r = para as Renderer;
			if (r != null && r.material != null) { r.material = new Material(r.material); }
		}

		static void chamar(GameObject o, string metodo, params object[] argumentos)
		{
			foreach (Component c in o.componentes.ToArray()) { chamar(c, metodo, argumentos); }
		}

		// The scripts' messages are private methods, found by name as the engine does.
		static void chamar(Component c, string metodo, params object[] argumentos)
		{
			if (!(c is MonoBehaviour)) { return; }
			MethodInfo m = c.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null) { m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, argumentos.Length == 0 ? null : argumentos, null); }
		}

		// Gravity and velocity move each rigidbody; when its collider begins to overlap another,
		// both objects' scripts hear of it once (a rigidbody on the other side reports its own).
		static void fisica()
		{
			GameObject[] todos = objetos.ToArray();
			foreach (GameObject o in todos)
			{
				Rigidbody corpo = o.GetComponent<Rigidbody>();
				Collider meu = o.GetComponent<Collider>();
				if (corpo == null || !o.activeInHierarchy) { continue; }
				corpo.velocity.y -= 9.81f * Time.deltaTime;
				o.transform.position = o.transform.position + corpo.velocity * Time.deltaTime;
				if (meu == null) { continue; }
				foreach (GameObject outro in todos)
				{
					Collider dele = outro.GetComponent<Collider>();
					if (outro == o || dele == null || !outro.activeInHierarchy) { continue; }
					if (!meu.sobrepoe(dele)) { contatos.Remove((meu, dele)); continue; }
					if (!contatos.Add((meu, dele))) { continue; }
					bool sozinho = outro.GetComponent<Rigidbody>() == null;
					if (meu.isTrigger || dele.isTrigger)
					{
						chamar(o, "OnTriggerEnter", dele);
						if (sozinho) { chamar(outro, "OnTriggerEnter", meu); }
					}
					else
					{
						chamar(o, "OnCollisionEnter", new Collision(outro));
						if (sozinho) { chamar(outro, "OnCollisionEnter", new Collision(o)); }
					}
				}
			}
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Random
	{
		static System.Random sorte = new System.Random();
		public static int Range(int min, int max) { return sorte.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)sorte.NextDouble() * (max - min); }
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Motor.carregar = name; }
		public static void OpenURL(string url) { Console.WriteLine("open url: " + url); }
		public static void Quit() { Console.WriteLine("quit"); Motor.saiu = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("log: " + message); }
	}

	// Kept as key=value lines in a plain text file, playerprefs.txt in the working directory
	// unless path names another.
	public static class PlayerPrefs
	{
		static string arquivo = "playerprefs.txt";
		static Dictionary<string, string> valores;

		public static string path { get { return arquivo; } set { arquivo = value; valores = null; } }

		static Dictionary<string, string> lidos()
		{
			if (valores == null)
			{
				valores = new Dictionary<string, string>();
				if (File.Exists(arquivo))
					foreach (string linha in File.ReadAllLines(arquivo))
					{
						int igual = linha.IndexOf('=');
						if (igual > 0) { valores[linha.Substring(0, igual)] = linha.Substring(igual + 1); }
					}
			}
			return valores;
		}

		public static string GetString(string key) { string valor; return lidos().TryGetValue(key, out valor) ? valor : ""; }
		public static int GetInt(string key) { int valor; return int.TryParse(GetString(key), out valor) ? valor : 0; }
		public static void SetInt(string key, int value) { SetString(key, value.ToString()); }
		public static void SetString(string key, string value)
		{
			lidos()[key] = value;
			File.WriteAllLines(arquivo, valores.Select(p => p.Key + "=" + p.Value));
		}
	}
}
