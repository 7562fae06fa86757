// Stand-in for Unity's built-in components that have no visible effect here: Animator records the
// state it was told to play (clips and their events are art and are not played; a state whose last
// frame the scene gives puts the object there), AudioSource
// writes one log line when it plays, renderers and colliders keep their settings, and Camera /
// Physics2D answer a tap with the object the player's command touched.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        internal string state = "";
        public float speed { get; set; } = 1f;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        /// <summary>The state last played (the stand-in's own, for show).</summary>
        public string CurrentState => state;

        public void Play(string stateName) => Enter(stateName);
        public void Play(string stateName, int layer) => Enter(stateName);
        public void Play(string stateName, int layer, float normalizedTime) => Enter(stateName);

        // The clips are art and are not played; where the scene gives a state's last frame, the
        // object takes that place at once, as it would stand when the clip ends.
        void Enter(string stateName)
        {
            state = stateName;
            if (enabled && runtimeAnimatorController != null && runtimeAnimatorController.lastFrames.TryGetValue(stateName, out var at))
                transform.localPosition = at;
        }
        public void SetTrigger(string name) { }
        public void ResetTrigger(string name) { }
        public void SetBool(string name, bool value) { }
        public void SetInteger(string name, int value) { }
        public void SetFloat(string name, float value) { }
        public void Rebind() => state = "";
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state);
    }

    public class RuntimeAnimatorController : Object
    {
        /// <summary>The stand-in's own: the local position each state's clip leaves the object at (from the scene's art).</summary>
        public readonly Dictionary<string, Vector3> lastFrames = new Dictionary<string, Vector3>();
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        internal AnimatorStateInfo(string state) { this.state = state; }
        public bool IsName(string name) => state == name;
        public float normalizedTime => 1f;
        public float length => 0f;
    }

    public class AudioClip : Object
    {
        public float length { get; set; } = 0.5f;
    }

    public class AudioSource : Behaviour
    {
        float playedAt = float.MinValue;
        public AudioClip clip { get; set; }
        public bool mute { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool playOnAwake { get; set; }
        public bool isPlaying => clip != null && (loop || Time.time < playedAt + clip.length) && playedAt != float.MinValue;

        public void Play()
        {
            playedAt = Time.time;
            Debug.Log("AudioSource.Play " + (clip != null ? clip.name : name));
        }
        public void PlayOneShot(AudioClip shot) => Debug.Log("AudioSource.PlayOneShot " + shot?.name);
        public void Stop() => playedAt = float.MinValue;
        public void Pause() => playedAt = float.MinValue;
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    /// <summary>Pixels in memory (RGBA); image bytes are decoded and encoded with StbImageSharp and StbImageWriteSharp.</summary>
    public class Texture2D : Texture
    {
        byte[] pixels;
        public Texture2D() : this(2, 2) { }
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new byte[width * height * 4]; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        public void Apply() { }

        /// <summary>Decodes PNG or JPG bytes into the texture, which takes the image's size.</summary>
        public bool LoadImage(byte[] data)
        {
            try
            {
                var image = StbImageSharp.ImageResult.FromMemory(data, StbImageSharp.ColorComponents.RedGreenBlueAlpha);
                width = image.Width; height = image.Height; pixels = image.Data;
                return true;
            }
            catch (Exception)
            {
                width = 8; height = 8; pixels = new byte[8 * 8 * 4];
                return false;
            }
        }

        public byte[] EncodeToPNG() => Encode((w, s) => w.WritePng(pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, s));
        public byte[] EncodeToJPG() => EncodeToJPG(75);
        public byte[] EncodeToJPG(int quality) => Encode((w, s) => w.WriteJpg(pixels, width, height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, s, quality));

        static byte[] Encode(Action<StbImageWriteSharp.ImageWriter, System.IO.Stream> write)
        {
            var stream = new System.IO.MemoryStream();
            write(new StbImageWriteSharp.ImageWriter(), stream);
            return stream.ToArray();
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }

        /// <summary>A blank placeholder picture (the stand-in's own: art is not shipped).</summary>
        public Sprite() { }
        public Sprite(string name) { this.name = name; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => Create(texture, rect, pivot, 100f);
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit) =>
            new Sprite(texture?.name ?? "") { texture = texture, rect = rect, pivot = pivot };
    }

    public class Collider2D : Behaviour { }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        public Vector2 offset { get; set; }
    }

    public class Canvas : Behaviour
    {
        public int sortingOrder { get; set; }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
    }

    public class Camera : Behaviour
    {
        static Camera current;
        public float orthographicSize { get; set; } = 5f;

        /// <summary>The scene's camera; made when first asked for, outside the scene.</summary>
        public static Camera main
        {
            get
            {
                if (current == null) current = new GameObject("Main Camera", false) { tag = "MainCamera" }.AddComponent<Camera>();
                return current;
            }
        }

        /// <summary>The point under the finger: the tapped object's place, else the screen point itself.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 position) => Input.TappedObject != null ? Input.TappedObject.transform.position : position;
        public Vector3 WorldToScreenPoint(Vector3 position) => position;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform => collider?.transform;
        public Vector2 point { get; internal set; }
        public static implicit operator bool(RaycastHit2D hit) => hit.collider != null;
    }

    public static class Physics2D
    {
        /// <summary>Hits the object the player's command tapped this frame, when its collider is enabled.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => Raycast(origin, direction, float.PositiveInfinity);
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            var target = Input.TappedObject;
            var collider = target != null && target.activeInHierarchy ? target.GetComponent<Collider2D>() : null;
            return collider != null && collider.enabled ? new RaycastHit2D { collider = collider, point = origin } : default;
        }
    }
}
