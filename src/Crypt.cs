using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Symmetric encryption of the secrets kept in the settings file. The key is derived from the
/// pass phrase, salt, hash algorithm and iteration count; the text is encrypted with AES in CBC
/// mode under the 16-character init vector and returned as Base64. Decrypt needs the same
/// arguments that Encrypt was given.
/// </summary>
class Crypt
{
    public string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
    {
        using (SymmetricAlgorithm cipher = createCipher(passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize))
        using (MemoryStream memoryStream = new MemoryStream())
        {
            using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cipher.CreateEncryptor(), CryptoStreamMode.Write))
            {
                byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
                cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            }
            return Convert.ToBase64String(memoryStream.ToArray());
        }
    }

    public string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
    {
        using (SymmetricAlgorithm cipher = createCipher(passPhrase, saltValue, hashAlgorithm, passwordIterations, initVector, keySize))
        using (CryptoStream cryptoStream = new CryptoStream(new MemoryStream(Convert.FromBase64String(cipherText)), cipher.CreateDecryptor(), CryptoStreamMode.Read))
        using (StreamReader reader = new StreamReader(cryptoStream, Encoding.UTF8))
        {
            return reader.ReadToEnd();
        }
    }

    private static SymmetricAlgorithm createCipher(string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
    {
        PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, Encoding.ASCII.GetBytes(saltValue), hashAlgorithm, passwordIterations);
        Aes cipher = Aes.Create();
        cipher.Mode = CipherMode.CBC;
        cipher.Key = password.GetBytes(keySize / 8);
        cipher.IV = Encoding.ASCII.GetBytes(initVector);
        return cipher;
    }
}
