// Stand-in for iTween: MoveTo moves the object in a straight line over its "time" (1 s unless given), after its "delay",
// in scaled time unless "ignoretimescale" is set, then sends its oncomplete message. A new tween on the object ends the old one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeInOutBounce, linear }

	Hashtable args;
	Vector3 from, to;
	float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		target.components.RemoveAll(c => c is iTween);
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.from = tween.to = target.transform.localPosition;
		if (args.ContainsKey("x"))
			tween.to.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y"))
			tween.to.y = Convert.ToSingle(args["y"]);
	}

	void Update()
	{
		elapsed += Convert.ToBoolean(args["ignoretimescale"] ?? false) ? Time.unscaledDeltaTime : Time.deltaTime;
		float t = Math.Clamp((elapsed - Convert.ToSingle(args["delay"] ?? 0)) / Convert.ToSingle(args["time"] ?? 1), 0, 1);
		// The motion is always linear and "easetype" is ignored, unlike iTween, which eases.
		transform.localPosition = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z);
		if (t < 1)
			return;
		gameObject.components.Remove(this);
		string oncomplete = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(oncomplete))
			((GameObject)(args["oncompletetarget"] ?? gameObject)).SendMessage(oncomplete);
	}
}
