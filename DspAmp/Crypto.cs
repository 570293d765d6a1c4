using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Cryptography
{
    /// <summary>
    /// Encoding of the diagnostic (.dgn) files: AES-256 in CBC mode with a key derived from a
    /// fixed passphrase. The file text is Base64 of salt (16 bytes), IV (16 bytes) and the
    /// ciphertext of the UTF-8 report, so every file has its own salt and IV.
    /// </summary>
    public static class Crypto
    {
        private const string PASSPHRASE = "DspAmp diagnostic report";
        private const int SALT_SIZE = 16;
        private const int IV_SIZE = 16;
        private const int KEY_SIZE = 32;
        private const int ITERATIONS = 10000;

        public static string Encrypt(string text)
        {
            byte[] salt = new byte[SALT_SIZE];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            using (Aes aes = CreateAes(salt))
            {
                aes.GenerateIV();
                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(salt, 0, SALT_SIZE);
                    ms.Write(aes.IV, 0, IV_SIZE);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        byte[] plain = Encoding.UTF8.GetBytes(text);
                        cs.Write(plain, 0, plain.Length);
                    }
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        /// <summary>
        /// Text that is not Base64 throws FormatException; text that was not written by Encrypt
        /// throws CryptographicException.
        /// </summary>
        public static string Decrypt(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            if (data.Length < SALT_SIZE + IV_SIZE)
                throw new CryptographicException("Not an encrypted diagnostic file.");

            byte[] salt = new byte[SALT_SIZE];
            byte[] iv = new byte[IV_SIZE];
            Array.Copy(data, 0, salt, 0, SALT_SIZE);
            Array.Copy(data, SALT_SIZE, iv, 0, IV_SIZE);

            using (Aes aes = CreateAes(salt))
            {
                aes.IV = iv;
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(data, SALT_SIZE + IV_SIZE, data.Length - SALT_SIZE - IV_SIZE);
                    }
                    return Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }

        private static Aes CreateAes(byte[] salt)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(PASSPHRASE, salt, ITERATIONS, HashAlgorithmName.SHA256))
            {
                aes.Key = kdf.GetBytes(KEY_SIZE);
            }
            return aes;
        }
    }
}
