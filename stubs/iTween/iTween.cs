// Stand-in for iTween (the tweening plug-in): MoveTo and MoveBy move an object over "time" seconds
// (after "delay") and then send "oncomplete" to "oncompletetarget" (by default the moved object).
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutCubic }
	public enum LoopType { none, loop, pingPong }

	Vector3 start, end;
	float begin, time;
	string oncomplete;
	GameObject target;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 to = args["position"] is Vector3 p ? p : target.transform.localPosition;
		Launch(target, args, to);
	}

	public static void MoveBy(GameObject target, Hashtable args)
	{
		Vector3 by = new Vector3(Number(args, "x"), Number(args, "y"), Number(args, "z"));
		Launch(target, args, target.transform.localPosition + by);
	}

	/// <summary>Ends every running move at once, without its oncomplete.</summary>
	public static void Stop()
	{
		foreach (iTween t in Engine.LiveObjects.SelectMany(o => o.GetComponentsInChildren<iTween>(true)))
			Destroy(t);
	}

	static float Number(Hashtable args, string key) { return args[key] == null ? 0f : System.Convert.ToSingle(args[key]); }

	static void Launch(GameObject go, Hashtable args, Vector3 to)
	{
		iTween t = go.AddComponent<iTween>();
		t.start = go.transform.localPosition;
		t.end = to;
		t.begin = Time.time + Number(args, "delay");
		// No time ends the move at once here; iTween defaults to one second.
		t.time = Number(args, "time");
		t.oncomplete = args["oncomplete"] as string;
		t.target = args["oncompletetarget"] as GameObject ?? go;
	}

	void Update()
	{
		if (Time.time < begin) return;
		float f = time > 0f ? System.Math.Min(1f, (Time.time - begin) / time) : 1f;
		// Always linear and local here; iTween applies easetype, by default easeOutExpo, and world
		// space unless islocal is set.
		transform.localPosition = start * (1f - f) + end * f;
		if (f < 1f) return;
		Destroy(this);
		if (oncomplete != null) target.SendMessage(oncomplete, null);
	}
}
