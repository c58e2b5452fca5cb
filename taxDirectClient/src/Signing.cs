/*
 * Supplies the cryptographic steps for a packet: RSA-SHA256 signing with a PEM private key,
 * AES-GCM encryption, byte-wise XOR and RSA-OAEP encryption with a public key, each returning
 * base64 text except XOR. The methods share no state.
 */
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;

namespace tax.DirectClient;

public static class Signing
{
    public static string SignData(string stringToBeSigned, string pem)
    {
        // Load the PEM key
        PemReader reader = new(new StringReader(pem));
        // The PEM must decode to an RSA private CRT key; any other object makes this cast throw.
        RsaPrivateCrtKeyParameters privateKey = (RsaPrivateCrtKeyParameters)reader.ReadObject();
        RSAParameters parameters = DotNetUtilities.ToRSAParameters(privateKey);

        RSACryptoServiceProvider rsa = new();
        rsa.ImportParameters(parameters);

        byte[] stringBeSignedBytes = Encoding.UTF8.GetBytes(stringToBeSigned);
        var signedBytes = rsa.SignData(stringBeSignedBytes, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        return Convert.ToBase64String(signedBytes);
    }





    public static string AesEncrypt(byte[] payload, byte[] key, byte[] iv)
    {
        GcmBlockCipher cipher = new(new AesEngine());
        var associatedText = new byte[0];
        cipher.Init(true, new AeadParameters(new KeyParameter(key), 128, iv, associatedText));
        // GCM appends a 16-byte tag (the 128-bit size above), so a 10-byte payload gives 26 output
        // bytes and 36 base64 characters.
        byte[] encryptedBytes = new byte[cipher.GetOutputSize(payload.Length)];
        var returnLen = cipher.ProcessBytes(payload, 0, payload.Length, encryptedBytes, 0);
        cipher.DoFinal(encryptedBytes, returnLen);

        return Convert.ToBase64String(encryptedBytes);
    }

    public static byte[] Xor(byte[] left, byte[] right)
    {
        var result = new byte[left.Length];
        // Output length follows left, and right must be at least as long; for example {0x0F} xor
        // {0xFF} yields {0xF0}.
        for (int i = 0; i < left.Length; i++)
            result[i] = (byte)(left[i] ^ right[i]);

        return result;
    }


    public static string EncryptData(string stringToBeEncrypted, string publicKey)
    {
        try
        {
            // The key is base64 DER of an X.509 SubjectPublicKeyInfo, and only its modulus and
            // exponent are carried into the .NET key.
            var keyParameter = PublicKeyFactory.CreateKey(Convert.FromBase64String(publicKey));
            var rsaKeyParameters = (RsaKeyParameters)keyParameter;
            var parameters = new RSAParameters
            {
                Modulus = rsaKeyParameters.Modulus.ToByteArrayUnsigned(),
                Exponent = rsaKeyParameters.Exponent.ToByteArrayUnsigned()
            };


            RSACng rsa = new();
            rsa.ImportParameters(parameters);

            var encrypted = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(stringToBeEncrypted), RSAEncryptionPadding.OaepSHA256));
            if (encrypted.Length % 4 == 3)
            {
                encrypted += "=";
            }
            else if (encrypted.Length % 4 == 2)
            {
                encrypted += "==";
            }
            return encrypted;
        }
        catch (Exception ex)
        {

            // Any failure comes back as text starting with error rather than being thrown, so
            // callers must check the returned string.
            return $"error {ex.Message}";
        }
    }
    
    
}
