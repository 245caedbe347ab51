// Working replacement for the iTween tweening plug-in: each tween is a component on the tweened object that
// moves, scales or rotates it on the game clock, eased and looped, then sends its "oncomplete".
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutExpo, linear, easeInOutBack, easeOutBounce, easeInOutBounce }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float time, elapsed;
	EaseType ease = EaseType.easeOutExpo;
	LoopType loop = LoopType.none;
	System.Random random = new System.Random(1);

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, "move"); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, "scale"); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, args, "rotate"); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, "shakeposition"); }
	public static void ShakeRotation(GameObject target, Hashtable args) { Launch(target, args, "shakerotation"); }
	public static void ShakeScale(GameObject target, Hashtable args) { Launch(target, args, "shakescale"); }
	public static void PunchScale(GameObject target, Hashtable args) { Launch(target, args, "punchscale"); }

	public static void Stop(GameObject target)
	{
		foreach (iTween t in Running(target)) t.End();
	}

	static iTween[] Running(GameObject target) { return target.components.OfType<iTween>().Where(t => t && t.enabled).ToArray(); }

	static void Launch(GameObject target, Hashtable args, string kind)
	{
		foreach (iTween running in Running(target))
		{
			if (running.kind == kind) running.End();
		}
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.args = args;
		t.from = t.Current();
		t.to = kind.StartsWith("shake") || kind.StartsWith("punch") ? Axes(args, Vector3.zero) : Axes(args, t.from);
		if (kind == "move" && args.ContainsKey("position")) t.to = (Vector3)args["position"];
		if (args.ContainsKey("easetype")) t.ease = (EaseType)args["easetype"];
		if (args.ContainsKey("looptype")) t.loop = (LoopType)args["looptype"];
		t.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : args.ContainsKey("speed") ? (t.to - t.from).magnitude / Convert.ToSingle(args["speed"]) : 1f;
	}

	static Vector3 Axes(Hashtable args, Vector3 v)
	{
		if (args.ContainsKey("x")) v.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y")) v.y = Convert.ToSingle(args["y"]);
		if (args.ContainsKey("z")) v.z = Convert.ToSingle(args["z"]);
		return v;
	}

	bool Local { get { return args.ContainsKey("islocal") && (bool)args["islocal"]; } }

	Vector3 Current()
	{
		switch (kind)
		{
			case "move": case "shakeposition": return Local ? transform.localPosition : transform.position;
			case "rotate": case "shakerotation": return transform.eulerAngles;
			default: return transform.localScale;
		}
	}

	void Apply(Vector3 v)
	{
		switch (kind)
		{
			case "move": case "shakeposition": if (Local) transform.localPosition = v; else transform.position = v; break;
			case "rotate": case "shakerotation": transform.eulerAngles = v; break;
			default: transform.localScale = v; break;
		}
	}

	void End()
	{
		enabled = false;
		Destroy(this);
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float p = time <= 0 || elapsed >= time - 1e-4f ? 1 : elapsed / time;
		Apply(ValueAt(p));
		if (p < 1) return;
		elapsed = 0;
		if (loop == LoopType.none)
		{
			End();
		}
		else if (loop == LoopType.pingPong && !kind.StartsWith("shake") && !kind.StartsWith("punch"))
		{
			Vector3 end = to;
			to = from;
			from = end;
		}
		object message = args["oncomplete"];
		if (message is string && (string)message != "")
		{
			GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
			target.SendMessage((string)message, args["oncompleteparams"], false);
		}
	}

	Vector3 ValueAt(float p)
	{
		if (kind.StartsWith("shake"))
		{
			if (p >= 1) return from;
			float left = 1 - p;
			return from + new Vector3(Jitter() * to.x * left, Jitter() * to.y * left, Jitter() * to.z * left);
		}
		if (kind.StartsWith("punch"))
		{
			return from + to * (float)(Math.Sin(p * Math.PI * 6) * (1 - p));
		}
		return from + (to - from) * Ease(p);
	}

	float Jitter() { return (float)(random.NextDouble() * 2 - 1); }

	float Ease(float p)
	{
		switch (ease)
		{
			case EaseType.linear: return p;
			case EaseType.easeInOutBack:
				double s = 1.70158 * 1.525;
				double q = p * 2;
				return (float)(q < 1 ? 0.5 * (q * q * ((s + 1) * q - s)) : 0.5 * ((q - 2) * (q - 2) * ((s + 1) * (q - 2) + s) + 2));
			case EaseType.easeOutBounce: return Bounce(p);
			case EaseType.easeInOutBounce: return p < 0.5f ? (1 - Bounce(1 - p * 2)) * 0.5f : Bounce(p * 2 - 1) * 0.5f + 0.5f;
			default: return p >= 1 ? 1 : (float)(1 - Math.Pow(2, -10 * p));
		}
	}

	static float Bounce(float p)
	{
		if (p < 1 / 2.75f) return 7.5625f * p * p;
		if (p < 2 / 2.75f) { p -= 1.5f / 2.75f; return 7.5625f * p * p + 0.75f; }
		if (p < 2.5f / 2.75f) { p -= 2.25f / 2.75f; return 7.5625f * p * p + 0.9375f; }
		p -= 2.625f / 2.75f;
		return 7.5625f * p * p + 0.984375f;
	}
}
