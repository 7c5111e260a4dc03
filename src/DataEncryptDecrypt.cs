/*
 * Encrypts a string to Base64 and decrypts it back with Rijndael, using a fixed key, ECB mode and
 * PKCS7 padding. Both methods build identical cipher settings, so Decrypt reverses encryData only
 * while the two stay in step.
 */
using System;
using System.Security.Cryptography;
using System.Text;

public class DataEncryptDecrypt
{
    public static string encryData(string toEncrypt)
    {
        // These 32 UTF-8 bytes form a 256-bit key, and Decrypt repeats the same literal. Changing
        // one copy but not the other makes earlier output undecryptable.
        byte[] keyArray = Encoding.UTF8.GetBytes("12345678901234567890123456789012");
        byte[] toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);

        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;

        ICryptoTransform cTransform = rDel.CreateEncryptor();
        // PKCS7 always adds padding. With the default 16-byte block, even an empty string yields
        // one full block, which is 24 Base64 characters.
        Byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0,
        toEncryptArray.Length);

        return Convert.ToBase64String(resultArray, 0, resultArray.Length);
    }
    public static string Decrypt(string toDecrypt)
    {
        byte[] keyArray = Encoding.UTF8.GetBytes("12345678901234567890123456789012");
        // Malformed Base64 throws FormatException here. Bytes made with another key or mode
        // usually fail the padding check in TransformFinalBlock with a CryptographicException.
        byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);

        RijndaelManaged rDel = new RijndaelManaged();
        rDel.Key = keyArray;
        rDel.Mode = CipherMode.ECB;
        rDel.Padding = PaddingMode.PKCS7;

        ICryptoTransform cTransform = rDel.CreateDecryptor();
        Byte[] resultArray = cTransform.
        TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);

        return Encoding.UTF8.GetString(resultArray);


    }
}
