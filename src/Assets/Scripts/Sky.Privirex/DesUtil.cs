/*
 * Encrypts and decrypts byte ranges with DES through a CryptoStream into a memory buffer. The key
 * and IV are the UTF-8 bytes of two static strings, and DES needs each to be 8 bytes. The
 * provider's default CBC mode and PKCS7 padding apply. Encrypt and Decrypt only forward to the two
 * Data methods.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace Sky.Privirex
{
    public static class DesUtil
    {
        private static string desKeys = "CHANGEME";
        private static string desiv = "12345678";

        /// <summary>
        /// 加密
        /// </summary>
        public static byte[] DesEncryptData(byte[] inputByteArray, int length = -1, int offset = 0)
        {
            byte[] rgbKey = Encoding.UTF8.GetBytes(desKeys);
            byte[] rgbIV = Encoding.UTF8.GetBytes(desiv);
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            MemoryStream memory = new MemoryStream();
            CryptoStream stream = new CryptoStream(memory, provider.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            // Passing -1 for length selects inputByteArray.Length.
            length = length == -1 ? inputByteArray.Length : length;
            stream.Write(inputByteArray, offset, length);
            // FlushFinalBlock writes the padded last block; with PKCS7, 10 input bytes become 16
            // output bytes.
            stream.FlushFinalBlock();
            return memory.ToArray();
        }

        /// <summary>
        /// 解密
        /// </summary>
        public static byte[] DesDecryptData(byte[] inputByteArray, int length = -1, int offset = 0)
        {
            byte[] rgbKey = Encoding.UTF8.GetBytes(desKeys);
            byte[] rgbIV = Encoding.UTF8.GetBytes(desiv);
            DESCryptoServiceProvider provider = new DESCryptoServiceProvider();
            MemoryStream memory = new MemoryStream();
            CryptoStream stream = new CryptoStream(memory, provider.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
            length = length == -1 ? inputByteArray.Length : length;
            stream.Write(inputByteArray, offset, length);
            // When decrypting, the final flush removes the padding and fails if it does not check
            // out.
            stream.FlushFinalBlock();
            return memory.ToArray();
        }

        public static byte[] Encrypt(byte[] original,int length=-1,int offset=0)
        {
            byte[] bytes = DesEncryptData(original, length, offset);
            return bytes;
        }

        public static byte[] Decrypt(byte[] encrypted,int length=-1,int offset=0)
        {
            byte[] bytes = DesDecryptData(encrypted,length,offset);
            return bytes;
        }
    }
}
