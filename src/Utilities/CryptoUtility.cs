/*
 * Encrypts and decrypts strings with AES, using a 256-bit key derived from a caller-given string,
 * so both directions must be passed the same key string. EncryptText puts a fresh 16-byte IV in
 * front of the ciphertext and Base64-encodes the pair, and DecryptText splits them again at byte
 * 16.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace ReportTool.Utilities
{
    /// <summary>
    /// 文字列の暗号化ユーティリティ（AES、鍵は文字列から導出）
    /// </summary>
    public static class CryptoUtility
    {
        /// <summary>
        /// 鍵導出用の固定ソルト
        /// </summary>
        private static readonly byte[] Salt = Encoding.UTF8.GetBytes("ReportTool.CryptoUtility");

        /// <summary>
        /// 文字列を暗号化する
        /// </summary>
        /// <param name="plain">平文</param>
        /// <param name="key">鍵文字列（ユーザ名）</param>
        /// <returns>暗号文（Base64。先頭16バイトはIV）。空の平文は空のまま</returns>
        public static string EncryptText(string plain, string key)
        {
            // 読込側（ControllerSetting.Load_Ver1）は空のパスワードを復号しないので、空は空で書く
            if (string.IsNullOrEmpty(plain))
            {
                return string.Empty;
            }
            using (Aes aes = CreateAes(key))
            {
                // A new random IV on every call means the same text encrypts differently each
                // time; e.g. 5 UTF-8 bytes pad to one 16-byte block, so IV plus block is 32 bytes,
                // or 44 Base64 characters.
                aes.GenerateIV();
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    byte[] data = Encoding.UTF8.GetBytes(plain);
                    byte[] cipher = encryptor.TransformFinalBlock(data, 0, data.Length);
                    return Convert.ToBase64String(aes.IV.Concat(cipher).ToArray());
                }
            }
        }

        /// <summary>
        /// 文字列を復号する
        /// </summary>
        /// <param name="cipher">暗号文（Base64）</param>
        /// <param name="key">鍵文字列（ユーザ名）</param>
        /// <returns>平文</returns>
        public static string DecryptText(string cipher, string key)
        {
            // Non-Base64 text throws FormatException here; a wrong key usually fails the padding
            // check with CryptographicException. ReportToolSetting.Load reports both as a format
            // error.
            byte[] data = Convert.FromBase64String(cipher);
            using (Aes aes = CreateAes(key))
            {
                aes.IV = data.Take(16).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, 16, data.Length - 16);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        /// <summary>
        /// 鍵文字列から AES を作る
        /// </summary>
        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            // The salt is fixed and the iteration count is 1000, so the derived key depends only
            // on the key string; taking 32 bytes selects AES-256. The caller owns and disposes the
            // returned Aes.
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(key, Salt, 1000))
            {
                aes.Key = derive.GetBytes(32);
            }
            return aes;
        }
    }
}
