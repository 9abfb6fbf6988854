/*
 * Boss behaviour that fires two lazer prefabs every efireRate seconds and shakes vertically when
 * hit by a "lazer" object. The collision handler returns IEnumerator, which Unity runs as a
 * coroutine, so the shake plays out over several frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class s : MonoBehaviour
{

    public float speed;

    public Transform boss2Lazer;

    public Transform boss2Lazer1;

    public Transform boss2Lazer2;

    public float efireRate;

    public float nextEnemyShot;

    public GameObject enemy;

    public float moveThreshold;

    public s()
    {
        speed = 5f;
        efireRate = 0.5f;
        nextEnemyShot = 0.1f;
    }

    public virtual void Start()
    {
        transform.Rotate(-90, 180, 0, Space.Self);
    }

    public virtual void Update()
    {
        // Each volley drops one lazer 1.5 units below the boss and another 0.7 units to its right,
        // both at z 1.
        if (Time.time >= nextEnemyShot)
        {
            Instantiate(boss2Lazer, new Vector3(transform.position.x, transform.position.y - 1.5f, 1), Quaternion.identity);
            nextEnemyShot = Time.time + efireRate;
            Instantiate(boss2Lazer1, new Vector3(transform.position.x + .7f, transform.position.y, 1), Quaternion.identity);
            nextEnemyShot = Time.time + efireRate;
        }
    }

    /// <summary>
    /// The shake goes up 0.25, down 0.25, down 0.25 and up 0.25 with 0.16-second pauses, taking
    /// 0.48 seconds and ending where it began. Overlapping hits each add offsets that sum to zero.
    /// </summary>
    public virtual IEnumerator OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "lazer")
        {
            {
                Vector3 position = transform.position;
                position.y += 0.25f;
                transform.position = position;
            }
            yield return new WaitForSeconds(0.16f);
            {
                Vector3 position = transform.position;
                position.y -= 0.25f;
                transform.position = position;
            }
            yield return new WaitForSeconds(0.16f);
            {
                Vector3 position = transform.position;
                position.y -= 0.25f;
                transform.position = position;
            }
            yield return new WaitForSeconds(0.16f);
            {
                Vector3 position = transform.position;
                position.y += 0.25f;
                transform.position = position;
            }
        }
    }

    public virtual void Main()
    {
    }
}
