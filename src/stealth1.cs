/*
 * Fires a stealthLazer every efireRate seconds from half a unit below the object at z = 1. It
 * removes itself about 7.5 s after its first frame or on touching "lower". It destroys any "enemy"
 * it hits and spawns an explosion at its own position. Start turns it +90° about world z.
 */
using System;
using UnityEngine;
[Serializable]
public class stealth1 : MonoBehaviour
{
    public float speed;

    public Transform stealthLazer;

    public float efireRate;

    public float nextEnemyShot;

    public GameObject enemy;

    public GameObject explossion;

    public stealth1()
    {
        speed = 5;
        efireRate = 0.5F;
        nextEnemyShot = 0.1F;
    }

    public virtual void Start()
    {
        transform.Rotate(0, 0, 90, Space.World);
    }

    public virtual void Update()
    {
        // Shoots once Time.time reaches nextEnemyShot, then schedules the next shot. With
        // efireRate 0.5, a shot at 3.2 s sets the next for 3.7 s.
        if (!(Time.time < nextEnemyShot))
        {
            UnityEngine.Object.Instantiate(stealthLazer, new Vector3(transform.position.x, transform.position.y - 0.5F, 1), Quaternion.identity);
            nextEnemyShot = Time.time + efireRate;
        }
        // Called every frame, but the request made on the first Update comes due first.
        UnityEngine.Object.Destroy(gameObject, 7.5F);
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "lower")
        {
            UnityEngine.Object.Destroy(gameObject);
        }
        if (collision.gameObject.tag == "enemy")
        {
            UnityEngine.Object.Destroy(collision.gameObject);
            startExplossion();
        }
    }

    public virtual void startExplossion()
    {
        float posX = transform.position.x;
        float posY = transform.position.y;
        UnityEngine.Object.Instantiate(explossion, transform.position, transform.rotation);
    }

    public virtual void Main()
    {
    }
}
