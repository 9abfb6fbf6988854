/*
 * Moves an object along its own y axis at speed units per second while flipping its material
 * through a grid of texture frames. It removes itself when it hits something tagged "lower" or
 * "Player". Start first turns it 90° about world x and y.
 */
using System;
using UnityEngine;
[Serializable]
public class RotatingTileScroller : MonoBehaviour
{
    public float speed;

    public int uvAnimationTileX;

    public int uvAnimationTileY;

    public float framesPerSecond;

    public RotatingTileScroller()
    {
        speed = 3;
        uvAnimationTileX = 5;
        uvAnimationTileY = 1;
        framesPerSecond = 10.0F;
    }

    public virtual void Start()
    {
        transform.Rotate(90, 90, 0, Space.World);
    }

    public virtual void Update()
    {
        // The frame number wraps within the uvAnimationTileX × uvAnimationTileY grid, so both must
        // be non-zero. With the defaults at Time.time 2.37, 23 % 5 = 3, giving size (0.2, 1) and
        // offset (0.6, 0).
        int index = (int)(Time.time * framesPerSecond);
        index = index % (uvAnimationTileX * uvAnimationTileY);
        Vector2 size = new Vector2(1.0F / uvAnimationTileX, 1.0F / uvAnimationTileY);
        int uIndex = index % uvAnimationTileX;
        int vIndex = index / uvAnimationTileX;
        Vector2 offset = new Vector2(uIndex * size.x, 1.0F - size.y - vIndex * size.y);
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
