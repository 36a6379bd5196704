/*
 * Static helpers that save a Texture2D to a file path as PNG bytes and load an image file from a
 * path into a new Texture2D.
 */
using UnityEngine;
using System.IO;
 

public class FileManager : MonoBehaviour {

    /// <summary>
    /// 写入图片
    /// </summary>
    public static void  writeImage(string url , Texture2D texture)
    {
        Texture2D tex = texture;
        // In Unity, EncodeToPNG only works on textures whose pixels are readable from the CPU.
        byte[] bytes = tex.EncodeToPNG();
        File.WriteAllBytes(url, bytes);
    }

    /// <summary>
    /// 读取图片
    /// </summary>
    public static Texture2D ReadImage( string url)
    {

        FileStream fs = new FileStream(url, FileMode.Open, FileAccess.Read);
        fs.Seek(0, SeekOrigin.Begin);
        byte[] bytes = new byte[fs.Length];

        fs.Read(bytes, 0, (int)fs.Length);
        fs.Close();
        fs.Dispose();
        fs = null;

        // LoadImage resizes the texture to the decoded image's own dimensions, so the 100x100 size
        // is replaced.
        Texture2D texture = new Texture2D(100, 100);
        texture.LoadImage(bytes);
        return texture;
    }
}
