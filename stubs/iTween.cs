// Stand-in for the iTween animation library: a small working replacement with the members the
// game calls. A tween is a component on its object: after its delay it takes the start value,
// moves linearly to the target (only the axes given), ends exactly on it, then sends onComplete,
// or turns back (looptype pingPong). A new tween of the same kind replaces the running one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutBack, easeInElastic }
	public enum LoopType { pingPong }

	enum Kind { Move, Scale, Fade }

	Kind kind;
	Hashtable args;
	float elapsed, delay, time;
	bool begun;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, Kind.Fade, args); }

	static void Launch(GameObject target, Kind kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
			if (running.kind == kind) Engine.Remove(running);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number(args, "delay", 0);
		tween.time = Number(args, "time", 1);
	}

	static float Number(Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	Vector3 Value
	{
		get
		{
			if (kind == Kind.Move) return transform.position;
			if (kind == Kind.Scale) return transform.localScale;
			return new Vector3(guiTexture.color.a, 0, 0);
		}
		set
		{
			if (kind == Kind.Move) transform.position = value;
			else if (kind == Kind.Scale) transform.localScale = value;
			else { Color c = guiTexture.color; c.a = value.x; guiTexture.color = c; }
		}
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		if (!begun)
		{
			begun = true;
			from = Value;
			to = kind == Kind.Fade
				? new Vector3(Number(args, "alpha", from.x), 0, 0)
				: new Vector3(Number(args, "x", from.x), Number(args, "y", from.y), Number(args, "z", from.z));
		}
		float t = time <= 0 ? 1 : (elapsed - delay) / time;
		if (t < 1)
		{
			Value = from + (to - from) * t;
			return;
		}
		Value = to;
		if (args["looptype"] is LoopType loop && loop == LoopType.pingPong)
		{
			Vector3 back = from;
			from = to;
			to = back;
			elapsed = delay;
			return;
		}
		Engine.Remove(this);
		if (args["onComplete"] is string method)
		{
			GameObject target = args["onCompleteTarget"] as GameObject ?? gameObject;
			foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>()) Engine.Send(b, method);
		}
	}
}
