/*
 * Encrypts and decrypts secrets with AES under a key derived from a domain identifier. Encrypt
 * puts the IV in front of the ciphertext and Decrypt reads it back from there, so both calls need
 * the same domainId.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses;

public static class SecretCryptoHelper
{
    public static byte[] Encrypt(int domainId, byte[] secret)
    {
        using var aes = new AesCryptoServiceProvider();
        aes.Key = GenerateKey(domainId);
        byte[] data = aes.CreateEncryptor(aes.Key, aes.IV).TransformFinalBlock(secret, 0, secret.Length);

        byte[] result = new byte[aes.IV.Length + data.Length];
        Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
        Buffer.BlockCopy(data, 0, result, aes.IV.Length, data.Length);
        return result;
    }

    public static byte[] Decrypt(int domainId, byte[] data)
    {
        using var aes = new AesCryptoServiceProvider();
        aes.Key = GenerateKey(domainId);

        // récupération de l'IV en début de chaine
        var iv = new byte[aes.IV.Length];
        Buffer.BlockCopy(data, 0, iv, 0, iv.Length);
        aes.IV = iv;

        // décryptage
        int sourceByteLength = data.Length - aes.IV.Length;
        var source = new byte[sourceByteLength];
        Buffer.BlockCopy(data, aes.IV.Length, source, 0, sourceByteLength);
        return aes.CreateDecryptor(aes.Key, aes.IV).TransformFinalBlock(source, 0, source.Length);
    }

    /// <summary>
    /// SHA-256 yields 32 bytes, so AES uses a 256-bit key that is the same for a given domainId.
    /// </summary>
    private static byte[] GenerateKey(int domainId)
    {
        string key = "CO" + domainId.ToString();
        using var sha256 = SHA256.Create();
        return sha256.ComputeHash(Encoding.UTF8.GetBytes(key));
    }
}
