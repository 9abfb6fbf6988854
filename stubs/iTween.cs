// Stand-in for the iTween plug-in (not iTween): MoveTo moves an object along a path that an
// iTweenPath in the scene holds under its name, straight from node to node, over "Time" seconds.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3[] path;
    float duration, elapsed;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        var tween = target.AddComponent<iTween>();
        tween.path = (Vector3[])args["path"];
        tween.duration = Convert.ToSingle(args["Time"]);
        target.transform.position = tween.path[0];
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float along = Math.Min(elapsed / duration, 1) * (path.Length - 1);
        int node = Math.Min((int)along, path.Length - 2);
        transform.position = path[node] + (path[node + 1] - path[node]) * (along - node);
        if (elapsed >= duration)
            Destroy(this);
    }
}

public class iTweenPath : MonoBehaviour
{
    public string pathName;
    public Vector3[] nodes;

    public static Vector3[] GetPath(string requestedName) => Engine.Objects
        .Select(o => o.GetComponent<iTweenPath>()).First(p => p != null && p.pathName == requestedName).nodes;
}
