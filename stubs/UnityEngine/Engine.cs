// Stand-in for Unity's value types and engine services (vectors, time, input, application,
// resources, preferences, GUI, debug log). Plain code with the members the scripts call; not Unity.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z = 0f)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		/// <summary>
		/// Prints only x and y, with up to two decimals; Unity's Vector3 prints all three
		/// components.
		/// </summary>
		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", x, y);
		}
	}

	public struct Quaternion
	{
		/// <summary>
		/// All four components are zero here, while Unity's identity has w set to 1.
		/// </summary>
		public static readonly Quaternion identity = new Quaternion();
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public enum TextAnchor
	{
		UpperLeft
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27,
		Space = 32
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		/// <summary>
		/// Records the text for Show and ignores position and style; Unity draws the label.
		/// </summary>
		public static void Label(Rect position, string text, GUIStyle style)
		{
			Host.Gui.Add(text);
		}
	}

	public static class Screen
	{
		public static int width
		{
			// Fixed at 1280 by 720 in this stub; Unity reports the real screen or window size.
			get { return 1280; }
		}

		public static int height
		{
			get { return 720; }
		}
	}

	public static class Mathf
	{
		// A critically damped spring toward target that takes about smoothTime to arrive.
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			float dt = Time.deltaTime;
			float omega = 2f / Math.Max(0.0001f, smoothTime);
			float x = omega * dt;
			float decay = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float temp = (currentVelocity + omega * change) * dt;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			float output = target + (change + temp) * decay;
			if (target - current > 0f == output > target)
			{
				output = target;
				currentVelocity = dt > 0f ? (output - target) / dt : 0f;
			}
			return output;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Log(message == null ? "Null" : message.ToString());
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1f;
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.down.Contains(key);
		}

		/// <summary>
		/// A key counts only in the frame right after its press, as with GetKeyDown; Unity's GetKey
		/// stays true while the key is held.
		/// </summary>
		public static bool GetKey(string name)
		{
			foreach (KeyCode key in Host.down)
			{
				if (key.ToString().ToLowerInvariant() == name)
				{
					return true;
				}
			}
			return false;
		}
	}

	public static class Application
	{
		public static int targetFrameRate = -1;

		public static int loadedLevel
		{
			get { return Host.loaded; }
		}

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			Host.Request(Host.LevelIndex(name));
		}

		public static void LoadLevel(int index)
		{
			Host.Request(index);
		}

		public static void Quit()
		{
			Host.Quit = true;
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Host.Vibrations++;
		}
	}

	public static class Resources
	{
		// Finds the object at that path under the inactive root object named "Resources".
		public static T Load<T>(string path) where T : Object
		{
			GameObject root = null;
			foreach (GameObject go in Host.roots)
			{
				if (go.name == "Resources")
				{
					root = go;
				}
			}
			Transform found = root == null ? null : root.transform;
			foreach (string part in path.Split('/'))
			{
				found = found == null ? null : found.FindChild(part);
			}
			return found == null ? null : found.gameObject as T;
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out object v) && v is int i ? i : 0;
		}

		public static float GetFloat(string key)
		{
			return values.TryGetValue(key, out object v) && v is float f ? f : 0f;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object v) && v is string s ? s : "";
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static IEnumerable<string> Lines()
		{
			foreach (KeyValuePair<string, object> pair in values)
			{
				string kind = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				yield return kind + "\t" + pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
			}
		}

		internal static void Write(string path)
		{
			File.WriteAllLines(path, Lines());
		}

		internal static void Read(string path)
		{
			if (!File.Exists(path))
			{
				return;
			}
			foreach (string line in File.ReadAllLines(path))
			{
				string[] parts = line.Split('\t');
				if (parts.Length == 3)
				{
					values[parts[1]] = parts[0] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture)
						: parts[0] == "float" ? (object)float.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
				}
			}
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
