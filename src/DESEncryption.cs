/*
 * Converts a value and a password into Base64 DES ciphertext and back. Both directions derive the
 * key and IV from the password with PBKDF2 over the same salt, so one password always yields one
 * key. TryDecrypt reports bad input as false instead of throwing.
 */
using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Encrypts the strings SecurePlayerPrefs keeps: DES with a key and IV derived from the password,
/// as Base64 text.
/// </summary>
public class DESEncryption
{
    static readonly byte[] salt = Encoding.UTF8.GetBytes("SecurePlayerPrefs");

    static DES Create(string password)
    {
        // The sixteen derived bytes are split in two: the first eight become the DES key and the
        // last eight the IV.
        byte[] derived = Rfc2898DeriveBytes.Pbkdf2(password, salt, 1000, HashAlgorithmName.SHA256, 16);
        DES des = DES.Create();
        des.Key = derived[..8];
        des.IV = derived[8..];
        return des;
    }

    public string Encrypt(string value, string password)
    {
        using (DES des = Create(password))
        {
            byte[] plain = Encoding.UTF8.GetBytes(value);
            return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
        }
    }

    public bool TryDecrypt(string encrypted, string password, out string result)
    {
        result = string.Empty;
        try
        {
            using (DES des = Create(password))
            {
                byte[] cipher = Convert.FromBase64String(encrypted);
                byte[] plain = des.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length);
                // Strict UTF-8 throws DecoderFallbackException on invalid bytes, and that is an
                // ArgumentException, so the filter below returns false instead of handing back
                // scrambled text.
                result = new UTF8Encoding(false, true).GetString(plain);
                return true;
            }
        }
        catch (Exception e) when (e is CryptographicException || e is FormatException || e is ArgumentException)
        {
            return false;
        }
    }
}
