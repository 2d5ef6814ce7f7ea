// Stand-in for the engine's services: the application, saved preferences, input, screen, log,
// resources, textures, web helpers, coroutine waits and the Android bridge. The device's side is
// printed, not performed.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
	public enum RuntimePlatform { Android }

	public enum KeyCode { Escape }

	public enum TextureFormat { RGB24 }

	public static class Application
	{
		// The player that the game ships for.
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static string persistentDataPath
		{
			get
			{
				string path = Path.Combine(Path.GetTempPath(), "game-files");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		// Prints the level; at the end of the frame every object not kept by DontDestroyOnLoad goes.
		public static void LoadLevel(int index)
		{
			Host.Print("level " + index);
			Host.levelRequested = true;
		}

		public static void OpenURL(string url)
		{
			Host.Print("url " + url);
		}

		public static void Quit()
		{
			Host.Print("quit");
		}

		// No renderer here: the shot is a blank PNG of the screen's size.
		public static void CaptureScreenshot(string filename)
		{
			string path = Path.Combine(persistentDataPath, filename);
			File.WriteAllBytes(path, new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false).EncodeToPNG());
			Host.Print("screenshot " + path);
		}
	}

	// Ints and strings in memory for the process.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			object value;
			return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			object value;
			return values.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static bool HasKey(string key)
		{
			return values.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Host.pointer; } }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Host.pressedThisFrame;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && Host.releasedThisFrame;
		}

		public static bool GetKey(KeyCode key)
		{
			return Host.keysHeld.Contains(key);
		}

		// A key is held for one frame at a time, so it is down whenever it is held.
		public static bool GetKeyDown(KeyCode key)
		{
			return Host.keysHeld.Contains(key);
		}
	}

	// The 480 x 800 layout that Utils scales from.
	public static class Screen
	{
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
		public static bool showCursor = true;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Host.Print(message == null ? "Null" : message.ToString());
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, tk2dSpriteCollectionData> loaded = new Dictionary<string, tk2dSpriteCollectionData>();

		// A blank placeholder collection, the same one for the same path.
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance != typeof(tk2dSpriteCollectionData))
				return null;
			tk2dSpriteCollectionData collection;
			if (!loaded.TryGetValue(path, out collection))
				loaded[path] = collection = new tk2dSpriteCollectionData();
			return collection;
		}
	}

	public class Texture2D : Object
	{
		readonly int width;
		readonly int height;

		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width;
			this.height = height;
		}

		// The screen is blank, so the pixels stay black.
		public void ReadPixels(Rect source, int destX, int destY) { }

		public void Apply() { }

		public byte[] EncodeToPNG()
		{
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
			byte[] header = new byte[13];
			WriteInt(header, 0, width);
			WriteInt(header, 4, height);
			header[8] = 8;
			header[9] = 2;
			WriteChunk(png, "IHDR", header);
			MemoryStream pixels = new MemoryStream();
			using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
			{
				byte[] row = new byte[1 + width * 3];
				for (int y = 0; y < height; y++)
					zlib.Write(row, 0, row.Length);
			}
			WriteChunk(png, "IDAT", pixels.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void WriteInt(byte[] into, int at, int value)
		{
			into[at] = (byte)(value >> 24);
			into[at + 1] = (byte)(value >> 16);
			into[at + 2] = (byte)(value >> 8);
			into[at + 3] = (byte)value;
		}

		static void WriteChunk(Stream png, string type, byte[] data)
		{
			byte[] chunk = new byte[data.Length + 12];
			WriteInt(chunk, 0, data.Length);
			for (int i = 0; i < 4; i++)
				chunk[4 + i] = (byte)type[i];
			Array.Copy(data, 0, chunk, 8, data.Length);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < chunk.Length - 4; i++)
			{
				crc ^= chunk[i];
				for (int bit = 0; bit < 8; bit++)
					crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
			}
			WriteInt(chunk, chunk.Length - 4, (int)~crc);
			png.Write(chunk, 0, chunk.Length);
		}
	}

	public class WWW
	{
		// URL-encodes with '+' for a space.
		public static string EscapeURL(string s)
		{
			return System.Net.WebUtility.UrlEncode(s);
		}
	}

	public class WWWForm
	{
		readonly Dictionary<string, object> fields = new Dictionary<string, object>();

		public void AddField(string fieldName, string value)
		{
			fields[fieldName] = value;
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName)
		{
			fields[fieldName] = contents;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	// The device: each call is printed as `android METHOD ARGS`.
	public class AndroidJavaObject
	{
		public AndroidJavaObject(string className, params object[] args) { }

		public void Call(string methodName, params object[] args)
		{
			Host.Print(("android " + methodName + " " + string.Join(" ", args)).TrimEnd());
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaClass(string className) : base(className)
		{
			this.className = className;
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)new AndroidJavaObject(className);
		}

		public T GetStatic<T>(string fieldName)
		{
			return (T)(object)new AndroidJavaObject(className);
		}
	}
}
