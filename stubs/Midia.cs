/*
 * Stand-in for the Unity engine's sound, art and text: placeholders that carry a name and the
 * values the scripts set. Sounds are written as one line on standard output.
 */
using System;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		bool tocando;

		public void Play() { tocando = true; Console.WriteLine("music: " + nome(clip) + (loop ? " (loop)" : "")); }
		public void Stop() { if (tocando) { Console.WriteLine("music stopped: " + nome(clip)); } tocando = false; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Console.WriteLine("sound: " + nome(clip)); }
		static string nome(AudioClip clip) { return clip == null ? "-" : clip.name; }
	}

	public class Texture : Object { }

	public class Shader : Object
	{
		public static Shader Find(string name) { return new Shader { name = name }; }
	}

	public class Material : Object
	{
		public Texture mainTexture;
		public Shader shader;
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { name = source.name; mainTexture = source.mainTexture; shader = source.shader; }
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class ParticleSystem : Component
	{
		public float duration;
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}
