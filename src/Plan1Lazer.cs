/*
 * Enemy lazer that moves down at speed units per second and is gone 6 seconds after its first
 * update. It is removed early on touching the Player, lower, Left or Right objects, or once any of
 * the five Enemy_Health counters drops below zero.
 */
using System;
using UnityEngine;
[Serializable]
public class Plan1Lazer : MonoBehaviour
{

    public float speed;

    public Plan1Lazer()
    {
        speed = 5;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Negating the step moves it along its own negative y axis; at speed 5 and 60 frames per
        // second that is about 0.083 units a frame.
        transform.Translate(new Vector3(0, speed * Time.deltaTime * -1, 0));
        Destroy(gameObject, 6);
        if (Enemy_Health1.curHealth < 0 || Enemy_Health2.curHealth < 0 || Enemy_Health3.curHealth < 0 || Enemy_Health4.curHealth < 0 || !(Enemy_Health5.curHealth >= 0))
        {
            Destroy(gameObject);
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        Debug.Log("lower");
        if (collision.gameObject.tag == "Player")
        {
            Destroy(gameObject);
        }
        if (collision.gameObject.tag == "lower")
        {
            Destroy(gameObject);
        }
        if (collision.gameObject.tag == "Left")
        {
            Destroy(gameObject);
        }
        if (collision.gameObject.tag == "Right")
        {
            Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
