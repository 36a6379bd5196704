// The engine stand-in: a plain stand-in for Unity's built-in components and media (camera, audio, particles, textures, colliders), not Unity.
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>An orthographic camera; Camera.main is the first active enabled one tagged "MainCamera".</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 1f;
        /// <summary>
        /// Read-only and taken from Screen, while Unity's aspect can also be set on the camera.
        /// </summary>
        public float aspect { get { return Screen.height == 0 ? 1f : (float)Screen.width / Screen.height; } }
        public static Camera main
        {
            get { return (Camera)FindObjectsOfType(typeof(Camera)).FirstOrDefault(c => ((Camera)c).CompareTag("MainCamera")); }
        }
        /// <summary>
        /// Works only as an orthographic camera, with no perspective projection as Unity's camera
        /// supports.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float h = orthographicSize, w = orthographicSize * aspect;
            var local = new Vector3((p.x / Screen.width * 2f - 1f) * w, (p.y / Screen.height * 2f - 1f) * h, p.z);
            return transform.TransformPoint(local);
        }
        /// <summary>A ray from the screen point on the camera's plane along the camera's forward.</summary>
        public Ray ScreenPointToRay(Vector3 p)
        {
            return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0f)), transform.forward);
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            var l = transform.InverseTransformPoint(p);
            float h = orthographicSize, w = orthographicSize * aspect;
            return new Vector3((l.x / w + 1f) / 2f * Screen.width, (l.y / h + 1f) / 2f * Screen.height, l.z);
        }
    }

    public class AudioClip : Object
    {
        public float length { get; set; }
    }

    /// <summary>No sound here: a clip "plays" for its length of game time.</summary>
    public class AudioSource : Behaviour
    {
        float playingUntil = -1f;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool isPlaying { get { return playingUntil >= 0 && (loop || Time.time < playingUntil); } }
        public void Play() { playingUntil = clip == null ? -1f : Time.time + clip.length; }
        public void PlayOneShot(AudioClip c) { if (c != null) playingUntil = Math.Max(playingUntil, Time.time + c.length); }
        /// <summary>
        /// The volumeScale is ignored here, while Unity scales the one-shot's loudness by it.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale) { PlayOneShot(c); }
        public void Stop() { playingUntil = -1f; }
        /// <summary>
        /// Pause is the same as Stop here, while Unity keeps the playback position of a paused
        /// source.
        /// </summary>
        public void Pause() { playingUntil = -1f; }
    }

    /// <summary>No particles drawn: keeps the play state.</summary>
    public class ParticleSystem : Component
    {
        bool playing;
        public bool isPlaying { get { return playing; } }
        public bool isStopped { get { return !playing; } }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { playing = true; }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { playing = false; }
        /// <summary>
        /// A paused system reports isStopped here, while Unity keeps a separate paused state in
        /// which isStopped is false.
        /// </summary>
        public void Pause() { playing = false; }
        public void Clear() { }
        public void Simulate(float t) { Simulate(t, true, true); }
        public void Simulate(float t, bool withChildren, bool restart) { playing = false; }
    }

    public class Material : Object
    {
        readonly System.Collections.Generic.Dictionary<string, Vector4> vectors = new System.Collections.Generic.Dictionary<string, Vector4>();
        public int renderQueue { get; set; } = 2000;
        public void SetVector(string name, Vector4 value) { vectors[name] = value; }
    }

    public class Renderer : Component
    {
        Material shared;
        public bool enabled { get; set; } = true;
        public Material sharedMaterial { get { return shared ??= new Material(); } set { shared = value; } }
        /// <summary>
        /// Unlike Unity, which gives the renderer its own copy of the shared material the first
        /// time material is read, material here is the shared one, so a change to it reaches every
        /// renderer using it.
        /// </summary>
        public Material material { get { return sharedMaterial; } set { shared = value; } }
    }

    public class Texture : Object
    {
        public virtual int width { get; protected set; }
        public virtual int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public void SetPixel(int x, int y, Color color) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = color; }
        public void Apply() { }

        /// <summary>Reads the size from a PNG header; the pixels stay blank.</summary>
        public bool LoadImage(byte[] data)
        {
            // Only PNG data is accepted, while Unity's LoadImage also decodes JPG data.
            if (data == null || data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            pixels = new Color[width * height];
            return true;
        }

        /// <summary>A real RGBA PNG (rows from the top, as PNG wants).</summary>
        public byte[] EncodeToPNG()
        {
            var raw = new MemoryStream();
            for (int y = height - 1; y >= 0; y--)
            {
                raw.WriteByte(0);
                for (int x = 0; x < width; x++) { var p = pixels[y * width + x]; raw.WriteByte(B(p.r)); raw.WriteByte(B(p.g)); raw.WriteByte(B(p.b)); raw.WriteByte(B(p.a)); }
            }
            var z = new MemoryStream();
            using (var zs = new ZLibStream(z, CompressionLevel.Fastest, true)) raw.WriteTo(zs);
            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            var ihdr = new byte[13];
            Be(ihdr, 0, width); Be(ihdr, 4, height); ihdr[8] = 8; ihdr[9] = 6;
            Chunk(png, "IHDR", ihdr); Chunk(png, "IDAT", z.ToArray()); Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }
        static byte B(float f) { return (byte)Mathf.RoundToInt(Mathf.Clamp01(f) * 255); }
        static void Be(byte[] b, int at, int v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        static void Chunk(Stream s, string type, byte[] data)
        {
            var head = new byte[4]; Be(head, 0, data.Length); s.Write(head);
            var td = System.Text.Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            s.Write(td);
            uint crc = 0xffffffff;
            foreach (var b in td) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xedb88320 ^ (crc >> 1) : crc >> 1; }
            Be(head, 0, (int)~crc); s.Write(head);
        }
    }

    public class Collider2D : Behaviour { }

    /// <summary>A box in the object's local space (offset, size; serialized as m_Offset, m_Size), met by others as the
    /// world-aligned box it spans (Physics2D).</summary>
    public class BoxCollider2D : Collider2D
    {
        [SerializeField] Vector2 m_Size = Vector2.one;
        [SerializeField] Vector2 m_Offset;
        public Vector2 size { get { return m_Size; } set { m_Size = value; } }
        public Vector2 offset { get { return m_Offset; } set { m_Offset = value; } }
    }

    /// <summary>A real ICMP ping (time in ms, -1 if it failed).</summary>
    public sealed class Ping
    {
        volatile bool done;
        public string ip { get; private set; }
        public int time { get; private set; } = -1;
        public bool isDone { get { return done; } }
        public Ping(string address)
        {
            ip = address;
            Task.Run(async () =>
            {
                try
                {
                    using (var p = new System.Net.NetworkInformation.Ping())
                    {
                        var r = await p.SendPingAsync(address, 2000);
                        if (r.Status == System.Net.NetworkInformation.IPStatus.Success) time = (int)r.RoundtripTime;
                    }
                }
                catch (Exception) { time = -1; }
                finally { done = true; }
            });
        }
        public void DestroyPing() { }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

    public class GUIStyleState { public Color textColor { get; set; } = Color.black; }

    /// <summary>No immediate-mode GUI is drawn here (OnGUI is not called); the style only holds its settings.</summary>
    public class GUIStyle
    {
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();
    }
}
