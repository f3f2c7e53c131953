/*
 * Encrypts and decrypts strings with AES, where the AES key and IV both come from
 * Rfc2898DeriveBytes using the key string as both password and salt. The results are therefore
 * deterministic: the same text and key always give the same Base64 output. Encrypt and Decrypt
 * derive key material in the same order, so they must keep using the same settings to stay
 * compatible. Any failure makes either method return null instead of throwing.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CoreLib.Cipher
{
    /// <summary>
    /// AES 암호화
    /// </summary>
    public sealed class CipherAes
    {
        #region Constants
        // 암호화 키
        private const string CIPHER_KEY = "<CIPHER_KEY>";
        #endregion

        #region Variables
        // 암호키
        private string cipherKey;
        #endregion

        #region Properties
        /// <summary>
        /// Changing the key affects every later Encrypt and Decrypt call. Text encrypted under one
        /// key only decrypts under that same key. Rfc2898DeriveBytes rejects a salt under 8 bytes,
        /// so a key whose UTF-8 form is shorter than that makes both methods return null.
        /// </summary>
        public string CipherKey { get => cipherKey; set => cipherKey = value; }
        #endregion

        #region Constructors
        /// <summary>
        /// 생성자 기본 암호화 키 사용
        /// </summary>
        public CipherAes()
        {
            // The default constructor starts with the built-in constant key until CipherKey is
            // set.
            this.cipherKey = CIPHER_KEY;
        }
        #endregion

        #region Methods
        /// <summary>
        /// 암호화
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string Encrypt(string text)
        {
            // Stays null if any step throws, such as a null text or a salt that is too short.
            string result = null;
            try
            {
                byte[] textBytes = Encoding.UTF8.GetBytes(text);
                byte[] saltBytes = Encoding.UTF8.GetBytes(this.cipherKey);

                // AesManaged instance
                using (AesManaged aes = new AesManaged())
                {
                    Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes(this.cipherKey, saltBytes);

                    // AES allows only a 128-bit block, so the IV is 16 bytes. The largest legal
                    // key is 256 bits, so the key is 32 bytes.
                    aes.BlockSize = aes.LegalBlockSizes[0].MaxSize;
                    aes.KeySize = aes.LegalKeySizes[0].MaxSize;
                    // The key is drawn before the IV from the same derivation stream, and Decrypt
                    // must draw them in this exact order to get matching values.
                    aes.Key = rfc.GetBytes(aes.KeySize / 8);
                    aes.IV = rfc.GetBytes(aes.BlockSize / 8);

                    // AutoCloseable
                    using (ICryptoTransform transform = aes.CreateEncryptor())
                    {
                        // AutoCloseable
                        using (MemoryStream stream = new MemoryStream())
                        {
                            // AutoCloseable
                            using (CryptoStream cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(textBytes, 0, textBytes.Length);
                                cryptoStream.Flush();
                                // Closing the CryptoStream writes the final padded block. Reading
                                // the MemoryStream before this would drop the last block.
                                cryptoStream.Close();

                                result = Convert.ToBase64String(stream.ToArray());
                            }
                        }
                    }
                }

                textBytes = null;
                saltBytes = null;
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 복호화
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public string Decrypt(string text)
        {
            // Stays null on invalid Base64, on a wrong key (which shows up as a padding error when
            // the stream closes), or on any other exception.
            string result = null;

            try
            {
                byte[] decryptedBytes = null;
                byte[] encryptedBytes = Convert.FromBase64String(text);
                byte[] saltBytes = Encoding.UTF8.GetBytes(this.cipherKey);

                // AesManaged instance
                using (AesManaged aes = new AesManaged())
                {
                    // Derivation must match Encrypt exactly: same password, same salt, same sizes
                    // and the same key-then-IV order.
                    Rfc2898DeriveBytes rfc = new Rfc2898DeriveBytes(this.cipherKey, saltBytes);

                    aes.BlockSize = aes.LegalBlockSizes[0].MaxSize;
                    aes.KeySize = aes.LegalKeySizes[0].MaxSize;
                    aes.Key = rfc.GetBytes(aes.KeySize / 8);
                    aes.IV = rfc.GetBytes(aes.BlockSize / 8);

                    // AutoCloseable
                    using (ICryptoTransform transform = aes.CreateDecryptor())
                    {
                        // AutoCloseable
                        using (MemoryStream stream = new MemoryStream())
                        {
                            // AutoCloseable
                            using (CryptoStream cryptoStream = new CryptoStream(stream, transform, CryptoStreamMode.Write))
                            {
                                cryptoStream.Write(encryptedBytes, 0, encryptedBytes.Length);
                                cryptoStream.Flush();
                                // Decryption is finished and padding is removed only when the
                                // stream closes, so the plaintext is read from the MemoryStream
                                // after this call.
                                cryptoStream.Close();

                                decryptedBytes = stream.ToArray();
                                result = Encoding.UTF8.GetString(decryptedBytes, 0, decryptedBytes.Length);
                            }
                        }
                    }
                }

                decryptedBytes = null;
                encryptedBytes = null;
                saltBytes = null;
            }
            catch
            {
            }

            return result;
        }
        #endregion
    }
}
