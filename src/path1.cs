/*
 * Moves its object along the iTween path named "New Path 2" on start and destroys the object 12
 * seconds after its first update.
 */
using System;
using UnityEngine;
[Serializable]
public class path1 : MonoBehaviour
{


    public virtual void Start()
    {
        iTween.MoveTo(gameObject, iTween.Hash("path", iTweenPath.GetPath("New Path 2"), "Time", 40));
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
