// The host's level-building helpers: what a level designer does in the editor, in code.
using System;
using UnityEngine;

static class Build
{
	public static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		return Place(go, x, y, z, parent);
	}

	public static GameObject Rect(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		return Place(new GameObject(name, typeof(RectTransform)), x, y, 0, parent);
	}

	/// <summary>
	/// Parent is set before localPosition, so x, y and z are measured from the parent; with no
	/// parent they are the object's own place.
	/// </summary>
	static GameObject Place(GameObject go, float x, float y, float z, GameObject parent)
	{
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// The set action runs before With returns; With hands back the component so a caller can keep
	/// it, while Add hands back the object so calls can chain.
	/// </summary>
	public static T With<T>(this GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		if (set != null) set(c);
		return c;
	}

	public static GameObject Add<T>(this GameObject go, Action<T> set = null) where T : Component
	{
		go.With(set);
		return go;
	}

	// a box collider standing on the object's position
	public static GameObject Box(this GameObject go, float w, float h, float d, bool trigger = false)
	{
		// A solid box is lifted by half its height so its base sits at the object: Box(0.8, 1.8,
		// 0.8) gets center y 0.9, while a trigger stays centred on the object.
		return go.Add<Collider>(c => { c.size = new Vector3(w, h, d); c.center = new Vector3(0, trigger ? 0 : h / 2, 0); c.isTrigger = trigger; });
	}

	public static GameObject Trigger(this GameObject go, float size = 4) { return go.Box(size, size, size, true); }

	public static GameObject Sound(this GameObject go, string clip = null, float length = 1, bool playOnAwake = false)
	{
		// With no clip name the AudioSource is left without a clip.
		return go.Add<AudioSource>(a => { if (clip != null) a.clip = new AudioClip(clip, length); a.playOnAwake = playOnAwake; });
	}

	public static GameObject Tagged(this GameObject go, string tag) { go.tag = tag; return go; }

	public static GameObject Prefab(this GameObject go) { Engine.MakePrefab(go); return go; }

	public static Transform T(string name) { return GameObject.Find(name).transform; }

	public static AudioClip[] Clips(string name, int count, float length = 1)
	{
		AudioClip[] clips = new AudioClip[count];
		// Names count from 1: Clips("sorry", 2) gives sorry1 and sorry2.
		for (int i = 0; i < count; i++) clips[i] = new AudioClip(name + (i + 1), length);
		return clips;
	}
}
