// Stand-in for the iTween tween library: MoveTo, RotateTo and Stop as the scripts call them. Each
// tween is a component on the tweened object whose Update moves it on a straight line; keys are read
// without regard to case, and every ease is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutQuad, easeOutElastic }

	public enum LoopType { none, loop, pingPong }

	Hashtable args;
	bool rotate, local, begun;
	float delay, time, clock;
	Vector3 from, to;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Keys: x, y, z, position, time, speed, delay, islocal, looptype, oncomplete, oncompletetarget.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, false);
	}

	/// <summary>Turns the z angle (and x, y where given) of the local rotation.</summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, true);
	}

	/// <summary>Removes every tween of the object.</summary>
	public static void Stop(GameObject target)
	{
		foreach (Component component in target.components)
		{
			if (component is iTween)
				Destroy(component);
		}
	}

	static void Launch(GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.rotate = rotate;
		tween.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.delay = Number("delay", args, 0f);
	}

	static float Number(string key, Hashtable args, float absent)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : absent;
	}

	Vector3 Current
	{
		get
		{
			if (rotate)
				return transform.localRotation.eulerAngles;
			return local ? transform.localPosition : transform.position;
		}
		set
		{
			if (rotate)
				transform.localRotation = Quaternion.Euler(value.x, value.y, value.z);
			else if (local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Begin()
	{
		begun = true;
		from = Current;
		to = args.ContainsKey("position") ? (Vector3)args["position"] : from;
		to = new Vector3(Number("x", args, to.x), Number("y", args, to.y), Number("z", args, to.z));
		Vector3 way = to - from;
		float distance = (float)Math.Sqrt(way.x * way.x + way.y * way.y + way.z * way.z);
		time = args.ContainsKey("speed") ? distance / Number("speed", args, 1f) : Number("time", args, 1f);
	}

	void Update()
	{
		clock += Time.deltaTime;
		if (clock < delay)
			return;
		if (!begun)
			Begin();

		float t = time > 0f ? (clock - delay) / time : 1f;
		if (t < 1f)
		{
			Current = from + (to - from) * t;
			return;
		}

		Current = to;
		LoopType loop = args.ContainsKey("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop != LoopType.none)
		{
			clock = delay;
			if (loop == LoopType.pingPong)
				(from, to) = (to, from);
			return;
		}

		Destroy(this);
		string message = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(message))
			((args["oncompletetarget"] as GameObject) ?? gameObject).SendMessage(message);
	}
}
