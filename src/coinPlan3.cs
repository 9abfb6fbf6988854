/*
 * Flips texture frames and moves upward like the other tile scrollers, except that Start first
 * turns the object 90° about world x. Update's local-y movement then follows the rotated axis. The
 * object destroys itself on hitting "lower" or "Player".
 */
using System;
using UnityEngine;
[Serializable]
public class coinPlan3 : MonoBehaviour
{
    public float speed;

    public int uvAnimationTileX;

    public int uvAnimationTileY;

    public float framesPerSecond;

    public coinPlan3()
    {
        speed = 3;
        uvAnimationTileX = 5;
        uvAnimationTileY = 1;
        framesPerSecond = 10.0F;
    }

    public virtual void Start()
    {
        transform.Rotate(90, 0, 0, Space.World);
    }

    public virtual void Update()
    {
        int index = (int)(Time.time * framesPerSecond);
        index = index % (uvAnimationTileX * uvAnimationTileY);
        Vector2 size = new Vector2(1.0F / uvAnimationTileX, 1.0F / uvAnimationTileY);
        int uIndex = index % uvAnimationTileX;
        int vIndex = index / uvAnimationTileX;
        Vector2 offset = new Vector2(uIndex * size.x, 1.0F - size.y - vIndex * size.y);
        // Reading renderer.material gives this object its own material copy, so the offset and
        // scale set here leave other objects using the original material unchanged.
        renderer.material.SetTextureOffset("_MainTex", offset);
        renderer.material.SetTextureScale("_MainTex", size);
        transform.Translate(new Vector3(0, speed * Time.deltaTime, 0));
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "lower")
        {
            UnityEngine.Object.Destroy(gameObject);
        }
        if (collision.gameObject.tag == "Player")
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual void Main()
    {
    }
}
