// Stand-in for UnityEngine (Unity engine): the asset classes. No art exists here, so Sprite, AudioClip, Font,
// RuntimeAnimatorController and textures are blank placeholders; TextAsset carries the text of a data file.
using System;

namespace UnityEngine
{
    public class Sprite : Object { }

    public class AudioClip : Object { }

    public class Font : Object { }

    public class RuntimeAnimatorController : Object { }

    public class TextAsset : Object
    {
        readonly string m_Text;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Text = text; }
        public string text => m_Text;
    }

    public enum TextureFormat { RGB24 = 3 }

    public class Texture2D : Object
    {
        readonly int m_Width, m_Height;

        Texture2D() : this(1, 1) { }

        /// <summary>
        /// The format and mipmap arguments are ignored here, and the texture keeps only its size;
        /// Unity uses the format to lay out its pixels.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height) { }

        public Texture2D(int width, int height)
        {
            m_Width = width;
            m_Height = height;
        }

        // Nothing is rendered here: the pixels read are black.
        public void ReadPixels(Rect source, int destX, int destY) { }

        // A valid PNG of the texture's size, all black (RGB, 8 bits, no filter, stored deflate blocks).
        public byte[] EncodeToPNG()
        {
            var raw = new System.IO.MemoryStream();
            for (int y = 0; y < m_Height; y++)
            {
                raw.WriteByte(0);
                raw.Write(new byte[m_Width * 3], 0, m_Width * 3);
            }
            var z = new System.IO.MemoryStream();
            using (var zs = new System.IO.Compression.ZLibStream(z, System.IO.Compression.CompressionLevel.Fastest, true))
                raw.WriteTo(zs);
            var png = new System.IO.MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            var ihdr = new byte[13];
            WriteBE(ihdr, 0, m_Width);
            WriteBE(ihdr, 4, m_Height);
            ihdr[8] = 8; ihdr[9] = 2;
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", z.ToArray());
            Chunk(png, "IEND", Array.Empty<byte>());
            return png.ToArray();
        }

        static void WriteBE(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        static void Chunk(System.IO.Stream s, string type, byte[] data)
        {
            var head = new byte[8];
            WriteBE(head, 0, data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            s.Write(head, 0, 8);
            s.Write(data, 0, data.Length);
            uint crc = 0xFFFFFFFF;
            for (int i = 4; i < 8 + data.Length; i++)
            {
                crc ^= i < 8 ? head[i] : data[i - 8];
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            var tail = new byte[4];
            WriteBE(tail, 0, (int)~crc);
            s.Write(tail, 0, 4);
        }
    }

    public class RenderTexture : Object
    {
        RenderTexture() { }
        /// <summary>
        /// Only a placeholder: no render target is made here, and active only holds the value last
        /// set.
        /// </summary>
        public RenderTexture(int width, int height, int depth) { }
        public static RenderTexture active { get; set; }
    }
}
