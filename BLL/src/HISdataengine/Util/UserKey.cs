/*
 * Stores one string in a file and encrypts or decrypts strings with DES, using Base64 as the text
 * form. The key is the first 8 characters of the key string as UTF-8 bytes, and the static Keys
 * array is the IV, so the same text and key always give the same output. Both crypto methods catch
 * every exception and return their input unchanged.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace HISdataengine.Util
{
    public class UserKey
    {
        private string filePath;
       

        public UserKey(string filePath)
        {

            this.filePath = filePath;
        }
        //加密
        public string EncryptDES(string encryptString, string encryptKey)
        {
            try
            {
                // A key shorter than 8 characters makes Substring throw. Non-ASCII characters give
                // more than 8 bytes, which DES rejects. Both cases end in the catch.
                byte[] rgbKey = Encoding.UTF8.GetBytes(encryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                byte[] inputByteArray = Encoding.UTF8.GetBytes(encryptString);
                DESCryptoServiceProvider dCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, dCSP.CreateEncryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                // ToArray is read after FlushFinalBlock so that the padded final block is
                // included.
                return Convert.ToBase64String(mStream.ToArray());
            }
            catch
            {
                // On failure the input comes back unencrypted, so the return value alone does not
                // show whether encryption happened.
                return encryptString;
            }
        }
        //解密

        public string DecryptDES(string decryptString, string decryptKey)
        {
            try
            {
                byte[] rgbKey = Encoding.UTF8.GetBytes(decryptKey.Substring(0, 8));
                byte[] rgbIV = Keys;
                // Text that is not valid Base64 fails here. Ciphertext made with another key
                // usually fails at FlushFinalBlock with a padding error. In both cases the input
                // is returned unchanged.
                byte[] inputByteArray = Convert.FromBase64String(decryptString);
                DESCryptoServiceProvider DCSP = new DESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream();
                CryptoStream cStream = new CryptoStream(mStream, DCSP.CreateDecryptor(rgbKey, rgbIV), CryptoStreamMode.Write);
                cStream.Write(inputByteArray, 0, inputByteArray.Length);
                cStream.FlushFinalBlock();
                return Encoding.UTF8.GetString(mStream.ToArray());
            }
            catch
            {
                return decryptString;
            }
        }
        /// <summary>
        /// 写入ＩＯ时间
        /// </summary>
        public void WriteTest(string msg)
        {
            
            // The whole file is overwritten. ASCII is enough for Base64 text; any non-ASCII
            // character would be written as '?'.
            File.WriteAllText(filePath, msg, Encoding.ASCII);
        }
        /// <summary>
        /// 读取IO时间
        /// </summary>
        public string ReadTest()
        {
            // A missing file gives null, which Business.verdict reports as the project file being
            // absent.
            if (!File.Exists(filePath))//判断是否存在
            {

                return null;
            }
            string s = File.ReadAllText(filePath);
            return s;
        }
        /// <summary>
        /// The same IV is used in both directions; encryption and decryption must use the same
        /// bytes.
        /// </summary>
        private static byte[] Keys = { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08 };
    }
}
