using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;

namespace TelneVo.Library
{
    /// <summary>
    /// Whole-stream helpers of the Compress/Decompress/Encrypt tools and the data files: GZip
    /// compression and password-based AES encryption. Each returns a new stream at position 0.
    /// </summary>
    public static class StreamExtension
    {
        #region Constants

        private const int SaltLength = 16;
        private const int KeyDerivationIterations = 1000;

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Reads the bytes from the current position to the end of <paramref name="stream"/>.
        /// </summary>
        public static byte[] ReadBytes(this Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Compresses the rest of <paramref name="stream"/> in the GZip format.
        /// </summary>
        public static MemoryStream Zip(this Stream stream)
        {
            MemoryStream result = new MemoryStream();
            using (GZipStream gzip = new GZipStream(result, CompressionMode.Compress, true))
            {
                stream.CopyTo(gzip);
            }
            result.Position = 0;
            return result;
        }

        /// <summary>
        /// Decompresses the rest of <paramref name="stream"/>, written by <see cref="Zip"/>.
        /// </summary>
        public static MemoryStream Unzip(this Stream stream)
        {
            MemoryStream result = new MemoryStream();
            using (GZipStream gzip = new GZipStream(stream, CompressionMode.Decompress, true))
            {
                gzip.CopyTo(result);
            }
            result.Position = 0;
            return result;
        }

        /// <summary>
        /// Encrypts the rest of <paramref name="stream"/> with AES, the key derived from
        /// <paramref name="key"/>. The random salt and IV lead the output.
        /// </summary>
        public static MemoryStream Encrypt(this Stream stream, string key)
        {
            byte[] salt = new byte[SaltLength];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(salt);
            }

            MemoryStream result = new MemoryStream();
            using (Aes aes = createAes(key, salt))
            {
                aes.GenerateIV();
                result.Write(salt, 0, salt.Length);
                result.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream crypto = new CryptoStream(result, aes.CreateEncryptor(), CryptoStreamMode.Write, true))
                {
                    stream.CopyTo(crypto);
                }
            }
            result.Position = 0;
            return result;
        }

        /// <summary>
        /// Decrypts the rest of <paramref name="stream"/>, written by <see cref="Encrypt"/> with the
        /// same <paramref name="key"/>. A wrong key throws <see cref="CryptographicException"/>.
        /// </summary>
        public static MemoryStream Decrypt(this Stream stream, string key)
        {
            byte[] salt = readExactly(stream, SaltLength);

            MemoryStream result = new MemoryStream();
            using (Aes aes = createAes(key, salt))
            {
                aes.IV = readExactly(stream, aes.BlockSize / 8);
                using (CryptoStream crypto = new CryptoStream(stream, aes.CreateDecryptor(), CryptoStreamMode.Read, true))
                {
                    crypto.CopyTo(result);
                }
            }
            result.Position = 0;
            return result;
        }

        #endregion

        #region Private Static Methods

        private static Aes createAes(string key, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(key), salt, KeyDerivationIterations))
            {
                aes.Key = derive.GetBytes(aes.KeySize / 8);
            }
            return aes;
        }

        private static byte[] readExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    throw Exceptions.New<EndOfStreamException>("Encrypted stream is too short.");
                }
                read += n;
            }
            return buffer;
        }

        #endregion
    }
}
