/*
 * Stores strings in Unity PlayerPrefs under the MD5 hex digest of the key, with values passed
 * through DESEncryption's Encrypt and TryDecrypt using a caller-supplied password. Every method
 * hashes the key the same way, so callers always pass plain keys.
 */
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

public static class SecurePlayerPrefs
{
    public static void SetString(string key, string value, string password)
    {
        var classicEncryption = new DESEncryption();

        string encryptedKey = GenerateMD5(key);
        string encryptedValue = classicEncryption.Encrypt(value, password);
        
        PlayerPrefs.SetString(encryptedKey, encryptedValue);
    }

    public static string GetString(string key, string password)
    {
        string encryptedKey = GenerateMD5(key);
        string result = string.Empty;

        // When the key is absent, the result is an empty string.
        if (PlayerPrefs.HasKey(encryptedKey))
        {
            var classicEncryption = new DESEncryption();
            var encryptedValue = PlayerPrefs.GetString(encryptedKey);
            
            classicEncryption.TryDecrypt(encryptedValue, password, out result);
        }

        return result;
    }

    public static string GetString(string key, string defaultValue, string password)
    {
        // Once the key exists, the default is ignored and the result is whatever decryption
        // produces.
        if(HasKey(key))
        {
            return GetString(key, password);   
        }

        return defaultValue;
    }

    public static bool HasKey(string key)
    {
        string encryptedKey = GenerateMD5(key);
        bool result = PlayerPrefs.HasKey(encryptedKey);

        return result;
    }

    public static void DeleteKey(string key)
    {
        string encryptedKey = GenerateMD5(key);

        PlayerPrefs.DeleteKey(encryptedKey);
    }

    private static string GenerateMD5(string text)
    {
        MD5 md5 = MD5.Create();
 
        byte[] inputBytes = Encoding.UTF8.GetBytes(text);
        byte[] hash = md5.ComputeHash(inputBytes);
 
        var sb = new StringBuilder();
        
        for (int i = 0; i < hash.Length; i++)
        {
            // "X2" writes each byte as two uppercase hex digits, for example 10 as 0A, so the
            // 16-byte hash becomes 32 characters.
            sb.Append(hash[i].ToString("X2"));
        }
        
        return sb.ToString();
    }
}
