// Stand-in for the maker's Elmetro.Di.Api library (문자열 암호화/복호화).
using System;
using System.Security.Cryptography;
using System.Text;

namespace Elmetro.Di.Api.Util
{
    /// <summary>
    ///     AES-256(CBC, PKCS7) 고정 키로 문자열을 암호화해 Base64 로 주고받는다.
    /// </summary>
    public static class EncryptionUtil
    {
        private static readonly byte[] Key =
        {
            0xFD, 0x12, 0x0A, 0x13, 0x4D, 0xAF, 0x92, 0x61, 0xCA, 0xCB, 0xAE, 0xAF, 0x88, 0x9C, 0x2E, 0x0D,
            0xBD, 0x50, 0x55, 0xE1, 0xE9, 0x60, 0x8B, 0x3B, 0xE9, 0xC6, 0xB8, 0xBB, 0x04, 0x01, 0x4B, 0xBD
        };

        private static readonly byte[] IV =
        {
            0x23, 0xE3, 0x12, 0x05, 0xEC, 0x40, 0xA7, 0x2C, 0x4C, 0x15, 0x7B, 0xD2, 0xC2, 0xD3, 0x08, 0x9D
        };

        /// <summary>
        ///     문자열을 암호화한다.
        /// </summary>
        /// <param name="plainText">평문 (null 이면 빈 문자열로 취급)</param>
        /// <returns>Base64 암호문</returns>
        public static string EncryptStringToBytes(string plainText)
        {
            byte[] plain = Encoding.UTF8.GetBytes(plainText ?? string.Empty);

            using (Aes aes = CreateAes())
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        ///     EncryptStringToBytes 로 만든 암호문을 복호화한다.
        /// </summary>
        /// <param name="cipherText">Base64 암호문</param>
        /// <returns>평문. null, 빈 값, 암호문이 아닌 값이면 빈 문자열</returns>
        public static string DecryptStringFromBytes(string cipherText)
        {
            if (string.IsNullOrEmpty(cipherText))
            {
                return string.Empty;
            }

            try
            {
                byte[] cipher = Convert.FromBase64String(cipherText.Trim());
                if (cipher.Length == 0 || cipher.Length % 16 != 0)
                {
                    return string.Empty;
                }

                using (Aes aes = CreateAes())
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(cipher, 0, cipher.Length);
                    return new UTF8Encoding(false, true).GetString(plain);
                }
            }
            catch (FormatException)
            {
                return string.Empty;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
            catch (CryptographicException)
            {
                return string.Empty;
            }
        }

        private static Aes CreateAes()
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Key;
            aes.IV = IV;
            return aes;
        }
    }
}
