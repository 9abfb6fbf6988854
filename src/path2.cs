/*
 * Moves its object along the iTween path named "New Path 21" on start and destroys the object 12
 * seconds after its first update.
 */
using System;
using UnityEngine;
[Serializable]
public class Path2 : MonoBehaviour
{


    public virtual void Start()
    {
        iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("New Path 21"), "Time", 40));
    }

    public virtual void Update()
    {
        transform.Rotate(0, 0, 0, Space.Self);
        Destroy(gameObject, 12);
    }

    public virtual void Main()
    {
    }
}
