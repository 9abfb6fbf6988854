/*
 * Enemy plane that fires a lazer prefab downward on a timer, removes itself 15 seconds after its
 * first update, and reacts to collisions by tag. It removes itself on hitting the "lower" or
 * "Player" objects, removes other "enemy" objects it touches, and spawns the explosion prefab at
 * its own position and rotation.
 */
using System;
using UnityEngine;
[Serializable]
public class Plan1 : MonoBehaviour
{

    public float speed;

    public Transform plan1_Lazer;

    public float efireRate;

    public float nextEnemyShot;

    public GameObject enemy;

    public float moveThreshold;

    public GameObject explossion;

    public Plan1()
    {
        speed = 5;
        efireRate = 0.5f;
        nextEnemyShot = 0.1f;
    }

    public virtual void Start()
    {
        transform.Rotate(180, 90, 90, Space.Self);
    }

    public virtual void Update()
    {
        // With nextEnemyShot at 0.1 and efireRate at 0.5, shots go out at about 0.1 s, 0.6 s, 1.1
        // s and so on, each half a unit below the plane at z 1.
        if (Time.time >= nextEnemyShot)
        {
            Instantiate(plan1_Lazer, new Vector3(transform.position.x, transform.position.y - .5f, 1), Quaternion.identity);
            nextEnemyShot = Time.time + efireRate;
        }
        Destroy(gameObject, 15);
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "lower")
        {
            Destroy(gameObject);
        }
        if (collision.gameObject.tag == "enemy")
        {
            Destroy(collision.gameObject);
            startExplossion();
        }
        if (collision.gameObject.tag == "Player")
        {
            Destroy(gameObject);
            startExplossion();
        }
    }

    public virtual void startExplossion()
    {
        float x = transform.position.x;
        float y = transform.position.y;
        Instantiate(explossion, transform.position, transform.rotation);
    }

    public virtual void Main()
    {
    }
}
