// Stand-in for the game engine's static services (namespace UnityEngine): input, screen,
// application, cursor, random numbers and time, backed by the host's Engine.
namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum ScreenOrientation { LandscapeLeft }

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.mouse; } }

		public static bool GetKey(KeyCode key)
		{
			return Engine.keys.Contains(key);
		}
	}

	public static class Screen
	{
		public static bool fullScreen { get; set; } = true;

		public static ScreenOrientation orientation { get; set; }
	}

	public static class Application
	{
		public static int loadedLevel { get { return Engine.level; } }

		/// <summary>The level is swapped at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			Engine.nextLevel = index;
		}

		public static void Quit()
		{
			Engine.Say("game quits");
			Engine.quit = true;
		}
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>From min up to, but not including, max.</summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Time
	{
		/// <summary>The player runs 60 frames a second.</summary>
		public static float deltaTime { get { return 1f / 60f; } }
	}
}

// The scripts name this namespace but use none of it; a namespace only crosses to another
// assembly with a type in it.
namespace UnityEngine.UI
{
	static class Placeholder
	{
	}
}
