/*
 * Moves an object along its local y axis at speed units per second while animating its texture
 * through a grid of frames. It destroys itself on touching an object tagged "lower" or "Player".
 */
using System;
using UnityEngine;
[Serializable]
public class TileScroller : MonoBehaviour
{
    public float speed;

    public int uvAnimationTileX;

    public int uvAnimationTileY;

    public float framesPerSecond;

    public TileScroller()
    {
        speed = 3;
        uvAnimationTileX = 5;
        uvAnimationTileY = 1;
        framesPerSecond = 10.0F;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        int index = (int)(Time.time * framesPerSecond);
        index = index % (uvAnimationTileX * uvAnimationTileY);
        Vector2 size = new Vector2(1.0F / uvAnimationTileX, 1.0F / uvAnimationTileY);
        int uIndex = index % uvAnimationTileX;
        int vIndex = index / uvAnimationTileX;
        // Rows count down from the top of the texture. With 2 rows, row 0 gets a v offset of 1 −
        // 0.5 − 0 = 0.5 and row 1 gets 0.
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
