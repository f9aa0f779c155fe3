// Stand-in for iTween: MoveTo puts the object at once where the tween ends, then sends its oncomplete message.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public enum EaseType { easeInOutBounce, linear }

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 position = target.transform.localPosition;
		if (args.ContainsKey("x"))
			position.x = Convert.ToSingle(args["x"]);
		if (args.ContainsKey("y"))
			position.y = Convert.ToSingle(args["y"]);
		target.transform.localPosition = position;
		string oncomplete = args["oncomplete"] as string;
		if (!string.IsNullOrEmpty(oncomplete))
			((GameObject)(args["oncompletetarget"] ?? target)).SendMessage(oncomplete);
	}
}
