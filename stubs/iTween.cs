// Stand-in for iTween: a component on the tweened object that moves its position, rotation or
// scale (or a value) to a target over time, then sends oncomplete. Motion stays linear whatever the
// ease type; pingPong goes back and forth until stopped.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, spring, easeInBack, easeInBounce, easeOutBounce }

	public enum LoopType { none, pingPong }

	class Tween
	{
		public string kind;
		public Vector3 from;
		public Vector3 to;
		public float time;
		public float elapsed;
		public LoopType loop;
		public Hashtable args;
	}

	// One running tween of each kind; a new one of the same kind replaces it.
	readonly Dictionary<string, Tween> tweens = new Dictionary<string, Tween>();

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.position;
		Launch(target, "move", from, Target(from, args), args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.eulerAngles;
		Launch(target, "rotate", from, Target(from, args), args);
	}

	// Sets the rotation to the given one and turns back to where it was.
	public static void RotateFrom(GameObject target, Hashtable args)
	{
		Vector3 to = target.transform.eulerAngles;
		Vector3 from = Target(to, args);
		target.transform.eulerAngles = from;
		Launch(target, "rotate", from, to, args);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Vector3 from = target.transform.localScale;
		Launch(target, "scale", from, Target(from, args), args);
	}

	// Sends the value to onupdate each frame.
	public static void ValueTo(GameObject target, Hashtable args)
	{
		Launch(target, "value", new Vector3(Number(args["from"]), 0, 0), new Vector3(Number(args["to"]), 0, 0), args);
	}

	// No renderer here to show the shake: the scale is left as it was, and it completes after its time.
	public static void PunchScale(GameObject target, Hashtable args)
	{
		Vector3 scale = target.transform.localScale;
		Launch(target, "punch", scale, scale, args);
	}

	static float Number(object value)
	{
		return Convert.ToSingle(value, System.Globalization.CultureInfo.InvariantCulture);
	}

	static Vector3 Target(Vector3 current, Hashtable args)
	{
		if (args.ContainsKey("position"))
			return (Vector3)args["position"];
		if (args.ContainsKey("x"))
			current.x = Number(args["x"]);
		if (args.ContainsKey("y"))
			current.y = Number(args["y"]);
		if (args.ContainsKey("z"))
			current.z = Number(args["z"]);
		return current;
	}

	static void Launch(GameObject target, string kind, Vector3 from, Vector3 to, Hashtable args)
	{
		iTween component = null;
		foreach (Component c in target.components)
			if (c is iTween && !c.dying)
				component = (iTween)c;
		if (component == null)
			component = target.AddComponent<iTween>();
		Tween tween = new Tween { kind = kind, from = from, to = to, args = args, time = 1 };
		if (args.ContainsKey("speed") && kind != "punch")
			tween.time = (to - from).magnitude / Number(args["speed"]);
		else if (args.ContainsKey("time"))
			tween.time = Number(args["time"]);
		if (args.ContainsKey("looptype"))
			tween.loop = args["looptype"] is string ? (LoopType)Enum.Parse(typeof(LoopType), (string)args["looptype"]) : (LoopType)args["looptype"];
		component.tweens[kind] = tween;
	}

	internal override void Animate(float deltaTime)
	{
		foreach (Tween tween in new List<Tween>(tweens.Values))
		{
			tween.elapsed += deltaTime;
			float t = tween.time <= 0 ? 1 : Math.Min(tween.elapsed / tween.time, 1);
			bool ended = tween.elapsed >= tween.time - 1e-5f;
			Vector3 value = ended ? tween.to : Vector3.Lerp(tween.from, tween.to, t);
			Apply(tween, value);
			if (!ended)
				continue;
			if (tween.loop == LoopType.pingPong)
			{
				tween.elapsed = 0;
				Vector3 back = tween.from;
				tween.from = tween.to;
				tween.to = back;
				continue;
			}
			tweens.Remove(tween.kind);
			if (tween.args.ContainsKey("oncomplete"))
				Receiver(tween, "oncompletetarget").SendMessage((string)tween.args["oncomplete"], null, SendMessageOptions.DontRequireReceiver);
		}
	}

	void Apply(Tween tween, Vector3 value)
	{
		if (tween.kind == "move")
			transform.position = value;
		else if (tween.kind == "rotate")
			transform.eulerAngles = value;
		else if (tween.kind == "scale")
			transform.localScale = value;
		else if (tween.kind == "value" && tween.args.ContainsKey("onupdate"))
			Receiver(tween, "onupdatetarget").SendMessage((string)tween.args["onupdate"], value.x, SendMessageOptions.DontRequireReceiver);
	}

	GameObject Receiver(Tween tween, string key)
	{
		GameObject receiver = tween.args[key] as GameObject;
		return receiver ?? gameObject;
	}
}
