// Stand-in for PlayerPrefsX, the community script that keeps bools, vectors and arrays in PlayerPrefs: a
// component, and the static calls the scripts make, each value kept as one PlayerPrefs string or int.
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public class PlayerPrefsX : MonoBehaviour
{
	static string Floats(params float[] f)
	{
		return string.Join(" ", Array.ConvertAll(f, x => x.ToString("R", CultureInfo.InvariantCulture)));
	}

	/// <summary>
	/// The setters here return nothing; the community script's setters return a bool that says
	/// whether PlayerPrefs took the value.
	/// </summary>
	public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }
	public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }

	static float[] Floats(string key, int count)
	{
		string s = PlayerPrefs.GetString(key);
		return s == "" ? new float[count] : Array.ConvertAll(s.Split(' '), x => float.Parse(x, CultureInfo.InvariantCulture));
	}

	public static void SetVector3(string key, Vector3 v) { PlayerPrefs.SetString(key, Floats(v.x, v.y, v.z)); }
	public static Vector3 GetVector3(string key) { float[] f = Floats(key, 3); return new Vector3(f[0], f[1], f[2]); }
	public static void SetQuaternion(string key, Quaternion q) { PlayerPrefs.SetString(key, Floats(q.x, q.y, q.z, q.w)); }
	public static Quaternion GetQuaternion(string key) { float[] f = Floats(key, 4); return f[3] == 0 && f[0] == 0 ? Quaternion.identity : new Quaternion(f[0], f[1], f[2], f[3]); }

	public static void SetBoolArray(string key, bool[] values)
	{
		PlayerPrefs.SetString(key, new string(Array.ConvertAll(values, b => b ? '1' : '0')));
	}

	public static bool[] GetBoolArray(string key)
	{
		return Array.ConvertAll(PlayerPrefs.GetString(key).ToCharArray(), c => c == '1');
	}

	public static void SetIntArray(string key, int[] values)
	{
		PlayerPrefs.SetString(key, string.Join(" ", values));
	}

	public static int[] GetIntArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		return s == "" ? new int[0] : Array.ConvertAll(s.Split(' '), x => int.Parse(x, CultureInfo.InvariantCulture));
	}

	public static void SetStringArray(string key, string[] values)
	{
		PlayerPrefs.SetString(key, values.Length + ":" + string.Join(" ", Array.ConvertAll(values, s => Convert.ToBase64String(Encoding.UTF8.GetBytes(s ?? "")))));
	}

	public static string[] GetStringArray(string key)
	{
		string s = PlayerPrefs.GetString(key);
		int colon = s.IndexOf(':');
		if (colon < 0 || s.Substring(0, colon) == "0") return new string[0];
		return Array.ConvertAll(s.Substring(colon + 1).Split(' '), x => Encoding.UTF8.GetString(Convert.FromBase64String(x)));
	}
}
