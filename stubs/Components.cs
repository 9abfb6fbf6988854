// Stand-in for the Unity engine (not Unity): GUI elements, textures, sound, materials, animation,
// collisions and waits. Nothing is drawn or played: what would show or sound is printed.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        /// <summary>
        /// Width and height are ignored and nothing is allocated, while Unity makes a texture of
        /// that size.
        /// </summary>
        public Texture2D(int width, int height)
        {
        }
    }

    public class AudioClip : Object
    {
    }

    public class GUIStyle
    {
    }

    public class GUITexture : Behaviour
    {
        Texture shown;

        public Rect pixelInset { get; set; }

        public Texture texture
        {
            get => shown;
            set
            {
                if (value == shown)
                    return;
                shown = value;
                Engine.Print(name + " texture " + (value == null ? "none" : value.name));
            }
        }

        // The inset moved by the object's position, which counts in screen sizes.
        public Rect GetScreenRect() => new Rect(pixelInset.x + transform.position.x * Screen.width,
            pixelInset.y + transform.position.y * Screen.height, pixelInset.width, pixelInset.height);

        public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
    }

    public class GUIText : Behaviour
    {
        string shown;

        public string text
        {
            get => shown;
            set
            {
                if (value == shown)
                    return;
                shown = value;
                Engine.Print(name + " text " + value);
            }
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Engine.Print(name + " audio Play");
        }

        public void Stop()
        {
            isPlaying = false;
            Engine.Print(name + " audio Stop");
        }

        public void PlayOneShot(AudioClip clip) => Engine.Print(name + " audio PlayOneShot " + clip.name);
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

        public Texture mainTexture { get; set; }

        public void SetTextureOffset(string propertyName, Vector2 offset)
        {
            if (offsets.TryGetValue(propertyName, out var old) && old.x == offset.x && old.y == offset.y)
                return;
            offsets[propertyName] = offset;
            Engine.Print(name + " texture offset " + offset);
        }

        public Vector2 GetTextureOffset(string propertyName) => offsets.TryGetValue(propertyName, out var offset) ? offset : Vector2.zero;

        // Nothing is drawn, so the tile size has nothing to change.
        public void SetTextureScale(string propertyName, Vector2 scale)
        {
        }
    }

    public class Renderer : Component
    {
        Material own;

        public Material material => own ??= new Material { name = name };
    }

    public class Animation : Behaviour
    {
        public void Play(string animation) => Engine.Print(name + " animation " + animation);
    }

    public class Collision
    {
        public Collision(GameObject other) => gameObject = other;

        public GameObject gameObject { get; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
