/*
 * Checks the tax.DirectClient helpers Signing and JsonHelper against independent tools,
 * BouncyCastle and the .NET RSA provider. Each fact builds its own input: a fresh RSA key in PEM
 * form, a fixed AES key and nonce, small byte arrays or JSON text. It calls one helper and then
 * decodes or verifies the result by a separate route. No fact shares state with another or depends
 * on their order.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using tax.DirectClient;
using Xunit;

namespace EvlaLix.Tests
{
    public class TaxDirectClientTests
    {
        /// <summary>
        /// Returns a new pair on every call, so each signature test checks against a key that only
        /// it has used.
        /// </summary>
        private static AsymmetricCipherKeyPair NewRsaKey()
        {
            var gen = new RsaKeyPairGenerator();
            gen.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            return gen.GenerateKeyPair();
        }

        [Fact]
        public void SignData_signs_sha256_pkcs1_that_the_public_key_verifies()
        {
            var pair = NewRsaKey();
            var pem = new StringWriter();
            // Writes the private key as unencrypted PKCS#8 PEM text, the form SignData takes as
            // its key argument.
            new PemWriter(pem).WriteObject(new Pkcs8Generator(pair.Private));

            string signature = Signing.SignData("{\"uid\":\"1\"}", pem.ToString());

            // The check uses the .NET provider rather than BouncyCastle, so a pass shows the
            // signature is plain SHA-256 with PKCS#1 v1.5 padding over the UTF-8 bytes of the JSON
            // text.
            var rsa = new RSACryptoServiceProvider();
            rsa.ImportParameters(DotNetUtilities.ToRSAParameters((RsaKeyParameters)pair.Public));
            byte[] data = Encoding.UTF8.GetBytes("{\"uid\":\"1\"}");
            Assert.True(rsa.VerifyData(data, Convert.FromBase64String(signature), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            // Changing one character of the payload must fail the check, which rules out a
            // signature that does not depend on its input.
            Assert.False(rsa.VerifyData(Encoding.UTF8.GetBytes("{\"uid\":\"2\"}"), Convert.FromBase64String(signature), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        }

        [Fact]
        public void AesEncrypt_is_gcm_with_the_tag_appended()
        {
            // A 32-byte key selects AES-256, and a 12-byte nonce is the usual GCM size; the
            // counting fills make both fixed and distinct.
            byte[] key = new byte[32], iv = new byte[12], payload = Encoding.UTF8.GetBytes("packet body");
            for (int i = 0; i < key.Length; i++) key[i] = (byte)i;
            for (int i = 0; i < iv.Length; i++) iv[i] = (byte)(100 + i);

            byte[] sealedBytes = Convert.FromBase64String(Signing.AesEncrypt(payload, key, iv));
            // GCM adds no padding, so the result is the 11 payload bytes plus a 16-byte tag, 27
            // bytes in all.
            Assert.Equal(payload.Length + 16, sealedBytes.Length);

            var cipher = new GcmBlockCipher(new AesEngine());
            // This decrypts with a 128-bit tag and empty associated data, and DoFinal checks the
            // tag, so a tag that is missing, misplaced or computed over other data throws here.
            cipher.Init(false, new AeadParameters(new KeyParameter(key), 128, iv, new byte[0]));
            // For decryption the output size excludes the tag: 27 − 16 = 11 bytes.
            byte[] plain = new byte[cipher.GetOutputSize(sealedBytes.Length)];
            int n = cipher.ProcessBytes(sealedBytes, 0, sealedBytes.Length, plain, 0);
            cipher.DoFinal(plain, n);
            Assert.Equal("packet body", Encoding.UTF8.GetString(plain));
        }

        [Fact]
        public void Xor_follows_the_left_length()
        {
            // The result is 0xFF^0xF0 = 0x0F and 0xFF^0x0F = 0xF0; the third byte of the right
            // array, 0x55, is ignored because the result takes the length of the left array.
            Assert.Equal(new byte[] { 0x0F, 0xF0 }, Signing.Xor(new byte[] { 0xFF, 0xFF }, new byte[] { 0xF0, 0x0F, 0x55 }));
            // When the right array is shorter than the left, reading past its end throws; nothing
            // pads it.
            Assert.Throws<IndexOutOfRangeException>(() => Signing.Xor(new byte[] { 1, 2 }, new byte[] { 1 }));
        }

        [Fact]
        public void EncryptData_answers_error_text_for_a_key_that_is_not_rsa()
        {
            // The key text is valid Base64 but not an RSA key, and EncryptData reports the failure
            // as a returned string that starts with "error " instead of throwing.
            Assert.StartsWith("error ", Signing.EncryptData("x", Convert.ToBase64String(Encoding.ASCII.GetBytes("not a key"))));
        }

        [Fact]
        public void DeserializeAndFlatten_joins_object_and_array_paths_with_dots()
        {
            // Object names are joined with dots and each array element adds its index as a
            // segment, so the second item's sstid becomes header.items.1.sstid.
            var flat = JsonHelper.DeserializeAndFlatten("{\"header\":{\"uid\":\"7\",\"items\":[{\"sstid\":\"A\"},{\"sstid\":\"B\"}]},\"n\":5}");
            Assert.Equal("7", flat["header.uid"]);
            Assert.Equal("A", flat["header.items.0.sstid"]);
            Assert.Equal("B", flat["header.items.1.sstid"]);
            // The number must come back as a long: comparing boxed values, an int 5 would not
            // equal 5L.
            Assert.Equal(5L, flat["n"]);
            // Only leaf values become entries and the containers header and items add no keys, so
            // three strings and one number make four.
            Assert.Equal(4, flat.Count);
        }

        [Fact]
        public void DeserializeAndFlatten_keeps_a_scalar_root_under_the_empty_key()
        {
            // A root that is a bare string has no path segments, so it is stored under the empty
            // key.
            Assert.Equal("x", JsonHelper.DeserializeAndFlatten("\"x\"")[""]);
        }
    }
}
