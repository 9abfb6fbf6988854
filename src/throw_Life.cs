using UnityEngine;
using System;

[Serializable]
public class throw_Life : MonoBehaviour
{
    public float speed = 3;
    public int uvAnimationTileX = 1;
    public int uvAnimationTileY = 8;
    public float framesPerSecond = 10.0f;

    /// <summary>
    /// All objects read the shared Time.time, so every instance shows the same frame at once. With
    /// 1x8 tiles at 10 fps, 1.25 s gives index 12 % 8 = 4 and v offset 1 - 0.125 - 0.5 = 0.375.
    /// </summary>
    public virtual void Update()
    {
        // Calculate index
        int index = (int)(Time.time * framesPerSecond);
        // Repeat when exhausting all frames
        index = index % (uvAnimationTileX * uvAnimationTileY);

        // Size of every tile
        Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);

        // split into horizontal and vertical index
        int uIndex = index % uvAnimationTileX;
        int vIndex = index / uvAnimationTileX;

        // build offset
        // v coordinate is the bottom of the image in opengl so we need to invert.
        Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);

        renderer.material.SetTextureOffset("_MainTex", offset);
        renderer.material.SetTextureScale("_MainTex", size);
        // Moves down in local space at 0.8 * speed units per second, 2.4 at the default speed.
        transform.Translate(new Vector3(0, speed * Time.deltaTime * -0.8f, 0));
        // Removes the object fifteen seconds after this call.
        Destroy(gameObject, 15);
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "lower")
            Destroy(gameObject);

        if (collision.gameObject.tag == "Player")
            Destroy(gameObject);
        
    }
}
