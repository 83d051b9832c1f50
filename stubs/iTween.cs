// Stand-in for the iTween tween library: Hash and the tweens that the menu calls. There are no
// frames in between: a tween lands at its end when its delay and time have passed on the engine
// stand-in's clock.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	/// <summary>Pairs of name and value; numbers may be int, float or double.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Sets "alpha" on the GUITextures of the object and its active children.</summary>
	public static void FadeTo(GameObject target, Hashtable args)
	{
		float alpha = number(args, "alpha");
		after(args, () => {
			foreach (GUITexture texture in target.GetComponentsInChildren<GUITexture>())
				texture.color = new Color(texture.color.r, texture.color.g, texture.color.b, alpha);
		});
	}

	/// <summary>Sets the axes named "x", "y" and "z" of the position.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		after(args, () => target.transform.position = axes(args, target.transform.position));
	}

	/// <summary>Sets the axes named "x", "y" and "z" of eulerAngles.</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		after(args, () => target.transform.eulerAngles = axes(args, target.transform.eulerAngles));
	}

	// MoveFrom, ScaleFrom and PunchScale end where the object started, so they leave it as it is.
	public static void MoveFrom(GameObject target, Hashtable args) {}
	public static void ScaleFrom(GameObject target, Hashtable args) {}
	public static void PunchScale(GameObject target, Vector3 amount, float time) {}

	static float number(Hashtable args, string name)
	{
		return Convert.ToSingle(args[name]);
	}

	static Vector3 axes(Hashtable args, Vector3 v)
	{
		if (args.ContainsKey("x")) v.x = number(args, "x");
		if (args.ContainsKey("y")) v.y = number(args, "y");
		if (args.ContainsKey("z")) v.z = number(args, "z");
		return v;
	}

	static void after(Hashtable args, Action land)
	{
		Host.Schedule(number(args, "delay") + number(args, "time"), null, null, land);
	}
}
