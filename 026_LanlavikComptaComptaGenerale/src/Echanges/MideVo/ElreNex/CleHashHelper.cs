/*
 * Turns a string into a SHA-256 digest of its UTF-8 bytes and compares two digests byte by byte.
 * Callers can then store a compact fingerprint of sent data and later tell whether that data
 * changed.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    public static class CleHashHelper
    {
        public static byte[] GetCleHash(string chaineAHasher)
        {
            var hashSha256 = new SHA256CryptoServiceProvider();
            return hashSha256.ComputeHash(Encoding.UTF8.GetBytes(chaineAHasher));
        }

        public static bool Equals(byte[] cleHash1, byte[] cleHash2)
        {
            return cleHash1.SequenceEqual(cleHash2);
        }
    }
}
