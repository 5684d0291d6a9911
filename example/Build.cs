// The start: small helpers the scene builders use to make objects, art placeholders and inspector values.
using System;
using UnityEngine;

public static class Build
{
	/// <summary>A scene object (or, under a prefab, a part of it) at a local position.</summary>
	public static GameObject Obj(string name, Transform parent = null, float x = 0f, float y = 0f, float z = 0f)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>An object that shows a blank sprite.</summary>
	public static GameObject Sprite(string name, Transform parent = null, float x = 0f, float y = 0f, float z = 0f)
	{
		GameObject go = Obj(name, parent, x, y, z);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		return go;
	}

	/// <summary>A blank sprite with a box collider of the given size: something to tap.</summary>
	public static GameObject Button(string name, Transform parent = null, float x = 0f, float y = 0f, float w = 1f, float h = 1f)
	{
		GameObject go = Sprite(name, parent, x, y);
		go.AddComponent<BoxCollider>().size = new Vector3(w, h, 1f);
		return go;
	}

	public static TextMesh Text(string name, Transform parent = null, float x = 0f, float y = 0f, string text = "")
	{
		TextMesh t = Obj(name, parent, x, y).AddComponent<TextMesh>();
		t.text = text;
		return t;
	}

	/// <summary>A camera; the first one tagged MainCamera is Camera.main.</summary>
	public static Camera Camera(string name, float size = 5f, bool main = false)
	{
		GameObject go = Obj(name, null, 0f, 0f, -10f);
		if (main) go.tag = "MainCamera";
		Camera c = go.AddComponent<Camera>();
		c.orthographicSize = size;
		return c;
	}

	public static AudioClip Clip(string name, float length = 1f) { return AudioClip.Create(name, length); }

	/// <summary>A component with its inspector values set before Awake runs.</summary>
	public static T Add<T>(GameObject go, Action<T> set = null) where T : Component
	{
		T c = go.AddComponent<T>();
		if (set != null) set(c);
		return c;
	}
}
