// Stand-in for the Unity engine's renderers (Renderer, SpriteRenderer, LineRenderer, MeshRenderer), ParticleSystem and Canvas: plain holders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Bounds ignore the transform's rotation and have zero depth, unlike Unity, whose renderer
    /// bounds enclose the rotated geometry in world space.
    /// </summary>
    public class Renderer : Component
    {
        public bool enabled = true;
        public string sortingLayerName = "Default";
        public int sortingOrder;
        Material mat;

        // As in Unity, reading .material gives this renderer its own copy of the material.
        public Material material
        {
            get
            {
                if (mat == null || !ReferenceEquals(mat.owner, this)) { mat = mat != null ? new Material(mat) : new Material(); mat.owner = this; }
                return mat;
            }
            set { mat = value; }
        }

        public Material sharedMaterial
        {
            get { return mat; }
            set { mat = value; }
        }

        // A point at the object's position unless the renderer has a size (SpriteRenderer).
        public Bounds bounds
        {
            get
            {
                Vector3 c = transform.position;
                Vector2 size, centre;
                LocalBox(out centre, out size);
                Vector3 ls = transform.lossyScale;
                return new Bounds(new Vector3(c.x + centre.x * ls.x, c.y + centre.y * ls.y, c.z),
                    new Vector3(Math.Abs(size.x * ls.x), Math.Abs(size.y * ls.y), 0f));
            }
        }

        internal virtual void LocalBox(out Vector2 centre, out Vector2 size) { centre = Vector2.zero; size = Vector2.zero; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool flipX;

        // The sprite's rect in world units (pixelsPerUnit), placed around its pivot.
        internal override void LocalBox(out Vector2 centre, out Vector2 size)
        {
            if (sprite == null) { centre = Vector2.zero; size = Vector2.zero; return; }
            float ppu = sprite.pixelsPerUnit > 0f ? sprite.pixelsPerUnit : 100f;
            size = new Vector2(sprite.rect.width / ppu, sprite.rect.height / ppu);
            centre = new Vector2((0.5f - sprite.normalizedPivot.x) * size.x, (0.5f - sprite.normalizedPivot.y) * size.y);
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        public List<Vector3> positions = new List<Vector3> { new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f) };
        public Color startColor = Color.white;
        public Color endColor = Color.white;

        public int positionCount
        {
            get { return positions.Count; }
            set
            {
                while (positions.Count < value) positions.Add(new Vector3(0f, 0f, 0f));
                if (positions.Count > value) positions.RemoveRange(value, positions.Count - value);
            }
        }


        public void SetPosition(int index, Vector3 position)
        {
            if (index >= 0 && index < positions.Count) positions[index] = position;
            else Debug.LogError("LineRenderer.SetPosition index out of bounds!");
        }

        public Vector3 GetPosition(int index) { return positions[index]; }

        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }

    }

    public class ParticleSystem : Component
    {
        public float startSpeed = 5f;
        bool playing;

        public bool isPlaying { get { return playing; } }
        /// <summary>
        /// Play only sets the flag and emits no particles; isPlaying then stays true until Stop,
        /// unlike Unity, where a non-looping system stops playing once its duration and particles
        /// run out.
        /// </summary>
        public void Play() { playing = true; }
        public void Stop() { playing = false; }
    }

    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode;
        public Camera worldCamera;
        public int sortingOrder;
    }
}
