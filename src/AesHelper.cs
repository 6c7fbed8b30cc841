using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// AES encryption of texts as base64. Each text carries its IV and an HMAC, so a text made with
/// another key is told apart instead of decrypting to garbage.
/// </summary>
public static class AesHelper
{
    private static byte[] DeriveKey(string key, string purpose)
    {
        using (var sha = SHA256.Create())
            return sha.ComputeHash(Encoding.UTF8.GetBytes(purpose + key));
    }

    private static byte[] Mac(string key, byte[] data)
    {
        using (var hmac = new HMACSHA256(DeriveKey(key, "mac:")))
            return hmac.ComputeHash(data);
    }

    public static string Encrypt(string text, string key)
    {
        using (var aes = Aes.Create())
        {
            aes.Key = DeriveKey(key, "aes:");
            aes.GenerateIV();
            byte[] plain = Encoding.UTF8.GetBytes(text);
            byte[] data = aes.IV.Concat(aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length)).ToArray();
            return Convert.ToBase64String(data.Concat(Mac(key, data)).ToArray());
        }
    }

    /// <summary>
    /// Returns null when the text is not one that Encrypt made with this key.
    /// </summary>
    public static string Decrypt(string text, string key)
    {
        try
        {
            byte[] all = Convert.FromBase64String(text);
            byte[] data = all.Take(all.Length - 32).ToArray();
            if (data.Length < 32 || !Mac(key, data).SequenceEqual(all.Skip(data.Length)))
                return null;
            using (var aes = Aes.Create())
            {
                aes.Key = DeriveKey(key, "aes:");
                aes.IV = data.Take(16).ToArray();
                return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 16, data.Length - 16));
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is CryptographicException)
        {
            return null;
        }
    }
}
