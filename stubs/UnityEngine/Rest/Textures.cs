// Stand-in for the Unity engine's art assets (Sprite, Texture, Texture2D, RenderTexture, Material, Shader, Font): holders; PNGs are real blank images.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Sprite : Object
    {
        public Rect rect;
        public Texture2D texture;
        public float pixelsPerUnit = 100f;
        internal Vector2 normalizedPivot = new Vector2(0.5f, 0.5f);

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture, rect = rect, normalizedPivot = pivot };
        }
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public class Texture2D : Texture
    {
        public TextureFormat format = TextureFormat.RGBA32;

        public Texture2D() { }

        /// <summary>
        /// The mipmap argument is ignored, while Unity allocates a mip chain when it is true.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
            this.format = format;
        }

        // Nothing is drawn, so what is read stays blank.
        public void ReadPixels(Rect source, int destX, int destY) { }

        /// <summary>
        /// Empty, unlike Unity, which uploads the texture's pixels to the GPU; this stub keeps no
        /// pixels to upload.
        /// </summary>
        public void Apply() { }

        // A real PNG of the texture's size, all pixels zero (black, or transparent with alpha).
        public byte[] EncodeToPNG()
        {
            int w = Math.Max(1, width), h = Math.Max(1, height);
            bool rgb = format == TextureFormat.RGB24;
            byte[] raw = new byte[(w * (rgb ? 3 : 4) + 1) * h];
            byte[] packed;
            using (var ms = new MemoryStream())
            {
                using (var z = new ZLibStream(ms, CompressionLevel.Fastest)) z.Write(raw, 0, raw.Length);
                packed = ms.ToArray();
            }
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            byte[] head = new byte[13];
            BigEndian(head, 0, (uint)w);
            BigEndian(head, 4, (uint)h);
            head[8] = 8;
            head[9] = (byte)(rgb ? 2 : 6);
            Chunk(png, "IHDR", head);
            Chunk(png, "IDAT", packed);
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void BigEndian(byte[] b, int at, uint v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        static uint[] crcTable;

        static void Chunk(Stream s, string type, byte[] data)
        {
            if (crcTable == null)
            {
                var t = new uint[256];
                for (uint n = 0; n < 256; n++)
                {
                    uint c = n;
                    for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    t[n] = c;
                }
                crcTable = t;
            }
            byte[] b = new byte[12 + data.Length];
            BigEndian(b, 0, (uint)data.Length);
            for (int i = 0; i < 4; i++) b[4 + i] = (byte)type[i];
            Array.Copy(data, 0, b, 8, data.Length);
            uint crc = 0xFFFFFFFFu;
            for (int i = 4; i < 8 + data.Length; i++) crc = crcTable[(crc ^ b[i]) & 0xFF] ^ (crc >> 8);
            BigEndian(b, 8 + data.Length, crc ^ 0xFFFFFFFFu);
            s.Write(b, 0, b.Length);
        }
    }

    public class RenderTexture : Texture
    {
        public int depth;
        public static RenderTexture active;

        public RenderTexture() { }

        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a new Shader here, unlike Unity, which returns null when no shader of
        /// that name exists.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        public Shader shader;
        public Texture mainTexture;
        internal Renderer owner;
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
        readonly Dictionary<string, Vector2> scales = new Dictionary<string, Vector2>();

        public Material() { }

        public Material(Shader shader) { this.shader = shader; }

        public Material(Material source)
        {
            name = source.name;
            shader = source.shader;
            mainTexture = source.mainTexture;
            colors = new Dictionary<string, Color>(source.colors);
            floats = new Dictionary<string, float>(source.floats);
            offsets = new Dictionary<string, Vector2>(source.offsets);
            scales = new Dictionary<string, Vector2>(source.scales);
        }

        public Color color
        {
            get { return GetColor("_Color"); }
            set { SetColor("_Color", value); }
        }

        public void SetColor(string name, Color value) { colors[name] = value; }
        public Color GetColor(string name) { Color c; return colors.TryGetValue(name, out c) ? c : Color.white; }
        public void SetFloat(string name, float value) { floats[name] = value; }
        public float GetFloat(string name) { float f; return floats.TryGetValue(name, out f) ? f : 0f; }
        public void SetTextureOffset(string name, Vector2 value) { offsets[name] = value; }
        public void SetTextureScale(string name, Vector2 value) { scales[name] = value; }
    }

    public class Font : Object
    {
    }
}
