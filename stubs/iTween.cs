// Stand-in for the iTween asset: MoveTo, ScaleTo and RotateTo move the axes given over "time" (or the
// time that "speed" gives from the distance), linearly whatever the ease type, then call "onComplete"
// on "onCompleteTarget" (the tweened object by default) by SendMessage. A tween is a component on the
// tweened object: a new one of the same kind replaces it, and Destroy cancels it.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutElastic }
    public enum LoopType { none, loop, pingPong }

    string kind, onComplete;
    GameObject onCompleteTarget;
    bool local, pingPong;
    bool[] axes;
    Vector3 from, to;
    float time, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) => launch(target, "move", args);
    public static void ScaleTo(GameObject target, Hashtable args) => launch(target, "scale", args);
    public static void RotateTo(GameObject target, Hashtable args) => launch(target, "rotate", args);

    static void launch(GameObject target, string kind, Hashtable args)
    {
        foreach (var running in target.GetComponents<iTween>().Where(t => t.kind == kind))
            Destroy(running);
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.local = kind == "scale" || args["islocal"] is true;
        tween.from = tween.to = tween.value;
        tween.axes = new[] { "x", "y", "z" }.Select(args.ContainsKey).ToArray();
        for (int i = 0; i < 3; i++)
            if (tween.axes[i]) tween.to[i] = Convert.ToSingle(args["xyz".Substring(i, 1)]);
        // Angles turn the short way.
        if (kind == "rotate")
            for (int i = 0; i < 3; i++) tween.to[i] = tween.from[i] + ((tween.to[i] - tween.from[i]) % 360 + 540) % 360 - 180;
        tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : Vector3.Distance(tween.from, tween.to) / Convert.ToSingle(args["speed"]);
        tween.pingPong = args["looptype"] is LoopType.pingPong;
        tween.onComplete = args["onComplete"] as string;
        tween.onCompleteTarget = args["onCompleteTarget"] as GameObject ?? target;
    }

    Vector3 value
    {
        get => kind == "scale" ? transform.localScale
            : kind == "move" ? (local ? transform.localPosition : transform.position)
            : (local ? transform.localEulerAngles : transform.eulerAngles);
        set
        {
            if (kind == "scale") transform.localScale = value;
            else if (kind == "move" && local) transform.localPosition = value;
            else if (kind == "move") transform.position = value;
            else if (local) transform.localEulerAngles = value;
            else transform.eulerAngles = value;
        }
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float done = time > 0 ? Mathf.Min(elapsed / time, 1) : 1;
        // The axes not given stay free for the game and for other tweens.
        var now = value;
        for (int i = 0; i < 3; i++)
            if (axes[i]) now[i] = from[i] + (to[i] - from[i]) * done;
        value = now;
        if (done < 1) return;
        if (pingPong)
        {
            (from, to) = (to, from);
            elapsed = 0;
            return;
        }
        Destroy(this);
        if (onComplete != null) onCompleteTarget.SendMessage(onComplete);
    }
}
