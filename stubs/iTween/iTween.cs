// Replacement for the iTween package: not the real one. ScaleTo moves the target's localScale to
// args["scale"] in a straight line over args["time"] seconds of frames.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 _from, _to;
    float _time, _elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    /// <summary>A new scale tween on the target replaces the one it had.</summary>
    public static void ScaleTo(GameObject target, Hashtable args)
    {
        var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
        tween._from = target.transform.localScale;
        tween._to = (Vector3)args["scale"];
        tween._time = Convert.ToSingle(args["time"]);
        tween._elapsed = 0f;
    }

    void Update()
    {
        if (_elapsed >= _time) return;
        _elapsed += Time.deltaTime;
        transform.localScale = _from + (_to - _from) * Math.Min(1f, _elapsed / _time);
    }
}
