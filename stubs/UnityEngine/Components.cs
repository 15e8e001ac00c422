// Stand-in for the Unity engine (not Unity): text, sound, animation and look components. Nothing is drawn or heard;
// what starts is noted in Engine.played for the host to show.
using System.Collections.Generic;

namespace UnityEngine
{
	public class TextMesh : Component
	{
		public string text = "";
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Engine.played.Add("sound " + name);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.played.Add("sound " + clip.name);
		}
	}

	public class Animation : Component
	{
		public void Play(string animation)
		{
			Engine.played.Add("animation " + animation);
		}
	}

	public class Material : Object
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class GUISkin : Object
	{
	}

	public static class Screen
	{
		public static int width = 720;
		public static int height = 1280;
	}

	public static class GUI
	{
		public static GUISkin skin;
		// The boxes and buttons drawn this frame, for the host to show.
		public static readonly List<(string kind, Rect rect, string text)> drawn = new List<(string kind, Rect rect, string text)>();

		public static void Box(Rect position, string text)
		{
			drawn.Add(("box", position, text));
		}

		// True in the frame whose click falls inside the rect; GUI's y runs down from the top.
		public static bool Button(Rect position, string text)
		{
			drawn.Add(("button", position, text));
			return Input.mouseButtonDown && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}
}
