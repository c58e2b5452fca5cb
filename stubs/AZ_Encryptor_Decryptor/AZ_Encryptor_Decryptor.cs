// Stand-in for the outside text encryptor, Encryptor_Decryptor_Text__CS_.AZ_Encryptor_Decryptor.
// Holds only what the project calls: Encryption_Text(text, key) and Decryption_Text(text, key).
// Triple DES keyed by the MD5 of the key, Base64 text. The same text and key always give the same
// cipher text (callers compare cipher texts). Empty text stays empty; text that is not a cipher
// text of this key decrypts to "".
using System;
using System.Security.Cryptography;
using System.Text;

namespace Encryptor_Decryptor_Text__CS_
{
    public class AZ_Encryptor_Decryptor
    {
        public string Encryption_Text(string text, string key)
        {
            if (string.IsNullOrEmpty(text)) return "";
            using (TripleDES tripleDes = Create(key))
            using (ICryptoTransform encryptor = tripleDes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        public string Decryption_Text(string text, string key)
        {
            if (string.IsNullOrEmpty(text)) return "";
            try
            {
                using (TripleDES tripleDes = Create(key))
                using (ICryptoTransform decryptor = tripleDes.CreateDecryptor())
                {
                    byte[] cipher = Convert.FromBase64String(text);
                    byte[] plain = decryptor.TransformFinalBlock(cipher, 0, cipher.Length);
                    return new UTF8Encoding(false, true).GetString(plain);
                }
            }
            catch (FormatException)
            {
                return "";
            }
            catch (CryptographicException)
            {
                return "";
            }
            catch (DecoderFallbackException)
            {
                return "";
            }
        }

        private static TripleDES Create(string key)
        {
            TripleDES tripleDes = TripleDES.Create();
            using (MD5 md5 = MD5.Create())
                tripleDes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
            tripleDes.Mode = CipherMode.ECB;
            tripleDes.Padding = PaddingMode.PKCS7;
            return tripleDes;
        }
    }
}
