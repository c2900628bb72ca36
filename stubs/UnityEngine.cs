/*
 * Imitates just the UnityEngine types the project calls: components on a GameObject, message
 * sending by reflection, and PlayerPrefs held in memory and written to playerprefs.txt only by
 * Save.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

//
//	Unityエンジンの代役（stand-in for the host engine, not rebuilt: only what the project calls）
//
namespace UnityEngine
{
	//インスペクター非表示
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
	
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
	
	public class Transform
	{
		public Vector3 localPosition;
	}
	
	public class GameObject
	{
		public Transform transform = new Transform();
		private List<Component> listComponent = new List<Component>();
		
		/// <summary>
		/// Unlike Unity, adding a component here runs no Awake or OnEnable.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T gcComponent = new T();
			gcComponent.gameObject = this;
			listComponent.Add(gcComponent);
			return gcComponent;
		}
		
		public T GetComponent<T>() where T : Component
		{
			foreach(Component gcComponent in listComponent)
			{
				if(gcComponent is T)
					return (T)gcComponent;
			}
			return null;
		}
		
		//各コンポーネントの同名メソッドを呼ぶ（エンジンが Start を呼ぶように）
		public void SendMessage(string methodName)
		{
			// A component without the method is skipped silently, whereas Unity's default
			// SendMessage logs an error when no component receives it.
			foreach(Component gcComponent in listComponent)
			{
				MethodInfo miMethod = gcComponent.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if(miMethod != null)
					miMethod.Invoke(gcComponent, null);
			}
		}
	}
	
	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		
		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}
	
	public class MonoBehaviour : Component
	{
	}
	
	public class AudioSource : Component
	{
	}
	
	//
	//	メモリ上に持ち、Save で作業フォルダの playerprefs.txt に書く。初回使用時にそれを読む
	//
	public static class PlayerPrefs
	{
		private const string strFilePath = "playerprefs.txt";
		private static Dictionary<string, object> dicPrefs;
		
		private static Dictionary<string, object> prefs()
		{
			if(dicPrefs == null)
			{
				dicPrefs = new Dictionary<string, object>();
				if(File.Exists(strFilePath))
				{
					//1行に 型 キー 値（タブ区切り）
					foreach(string strLine in File.ReadAllLines(strFilePath))
					{
						string[] arrStr = strLine.Split('\t', 3);
						if(arrStr[0] == "i")
							dicPrefs[arrStr[1]] = int.Parse(arrStr[2], CultureInfo.InvariantCulture);
						else if(arrStr[0] == "f")
							dicPrefs[arrStr[1]] = float.Parse(arrStr[2], CultureInfo.InvariantCulture);
						else
							dicPrefs[arrStr[1]] = Uri.UnescapeDataString(arrStr[2]);
					}
				}
			}
			return dicPrefs;
		}
		
		public static int GetInt(string key, int defaultValue = 0)
		{
			return prefs().TryGetValue(key, out object oValue) && oValue is int ? (int)oValue : defaultValue;
		}
		
		public static float GetFloat(string key, float defaultValue = 0f)
		{
			return prefs().TryGetValue(key, out object oValue) && oValue is float ? (float)oValue : defaultValue;
		}
		
		public static string GetString(string key, string defaultValue = "")
		{
			return prefs().TryGetValue(key, out object oValue) && oValue is string ? (string)oValue : defaultValue;
		}
		
		public static void SetInt(string key, int value)
		{
			prefs()[key] = value;
		}
		
		public static void SetFloat(string key, float value)
		{
			prefs()[key] = value;
		}
		
		public static void SetString(string key, string value)
		{
			prefs()[key] = value;
		}
		
		public static void DeleteAll()
		{
			prefs().Clear();
		}
		
		public static void Save()
		{
			List<string> listLine = new List<string>();
			foreach(KeyValuePair<string, object> kvPref in prefs())
			{
				if(kvPref.Value is string)
					listLine.Add("s\t" + kvPref.Key + "\t" + Uri.EscapeDataString((string)kvPref.Value));
				else
					listLine.Add((kvPref.Value is int ? "i\t" : "f\t") + kvPref.Key + "\t" + Convert.ToString(kvPref.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(strFilePath, listLine);
		}
	}
}
