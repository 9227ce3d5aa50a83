/*
 * Wraps .NET crypto providers for two jobs: DSA signatures over the UTF-8 bytes of a string,
 * exchanged as Base64, and Rijndael encryption of a string under a freshly generated key and IV.
 * Signing and verifying keys are passed as XML key strings, the same form as the embedded public
 * key. RijndaelEncrypt returns its key and IV as raw byte arrays, while RijndaelDecrypt expects
 * both as Base64 next to the Base64 ciphertext, so a caller must encode the out arrays before
 * decrypting.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace BRIRITOR.Utilities.Cryptography
{
    public static class BRIRITORCryptography
    {
        public static readonly string DsaPublicKey = @"<DSAKeyValue>
                <P>2ALGaAMQg1Sc6Ok1g62FbvC8IYpB/9ACxlWnX+BL3xIYYfUT5PIXHg3/ELvmiXlCeJnF6Gd03TQU7iS8ygyEpdxR4MpHaFEebcSSq7Bjj2fD+7M9MoJdXhibaBI44OMOpLlgeRMH2ibNWMcczcdMwrBpCz4kTzO39IvQTFIFnBc=</P>
                <Q>rRTCzyUTfZ9/h6KxxvMfh4+IT4E=</Q><G>gbJ4NtHJLy88IP9lboqWgUS5cVVUCAlNrKvYlb6/dV5e5Ky9xSK8YVRx+UHdqQhgRYfArIl8AVDtKkXqlGZmYSbySqzfXNWED6hG5fv9FKNnv8mWNPn1slBV1RBvrnjVR4lPaaOslHWPn+2v3lRGm7rVI2hngngiMIuPLy1b5Do=</G>
                <Y>UHhTJMwBydPiPrz4QVQQ91fIU6MGb/mwVIJJrM9lWnPgocR9FyLszS4dwbQmnfd/AoSy8XuJBit1pb8i/aICBdzDYEd+4zrDKeIZlkXStbG2hIKVIGGUpr2oNgbTZ7u7PtzQUrXC3cCCxWXfRbI0evOOMTRMrNm4RGklRKNE/uo=</Y>
                <J>AAAAAT9/D1FkwDNiX8KZmoXruY+ZWrC4uD+eHhEwmDaBkE2T1HwTPLCdywjwv1/YVIlx1ZzYdS7agZ1dFEiP3GblF+EpvUk8D1PgwB/eA408PcSycVNhV7Oopz6ms1/FTO87X/nEuj15BucaL0JHFg==</J>
                <Seed>Gz8XXHCZlDeAQnmOUVNb58yfBCg=</Seed>
                <PgenCounter>Ab8=</PgenCounter>
            </DSAKeyValue>";
        
        /// <summary>
        /// Signs with the key given as XML, which must contain the private part for SignData to
        /// succeed, and returns the signature as Base64.
        /// </summary>
        public static string DsaSign(string xStringToSign, string xPrivateKeyForSign)
        {
            var xSignedData = string.Empty;
            using (var xDsa = new DSACryptoServiceProvider())
            {
                var xUnsignedDataByteArray = Encoding.UTF8.GetBytes(xStringToSign);
                xDsa.FromXmlString(xPrivateKeyForSign);
                xSignedData = Convert.ToBase64String(xDsa.SignData(xUnsignedDataByteArray));
            }

            return xSignedData;
        }

        public static bool DsaVerify(string xStringToSign, string xPublicKey, string xSignaturToCompareTo)
        {
            var xResult = false;
            using (var xDsa = new DSACryptoServiceProvider())
            {
                // A null text is verified as the empty string rather than throwing.
                var xSignedDataUnencrypted = Encoding.UTF8.GetBytes(xStringToSign ?? string.Empty);
                xDsa.FromXmlString(xPublicKey);
                // A signature that is not valid Base64 throws FormatException here instead of
                // returning false.
                var xInputSignatureByteArray = Convert.FromBase64String(xSignaturToCompareTo);
                xResult = xDsa.VerifyData(xSignedDataUnencrypted, xInputSignatureByteArray);
            }

            return xResult;
        }

        public static string RijndaelDecrypt(string xEncryptedText, string xFirstKey, string xSecondKey)
        {
            // Null or empty input returns an empty string without reading either key.
            if (string.IsNullOrEmpty(xEncryptedText))
            {
                return "";
            }

            var xEncryptedBytes = Convert.FromBase64String(xEncryptedText);
            var xRijndael = Rijndael.Create();

            // The second key is the IV and the first is the key, in the same order as
            // RijndaelEncrypt's out parameters.
            xRijndael.IV = Convert.FromBase64String(xSecondKey);
            xRijndael.Key = Convert.FromBase64String(xFirstKey);

            var xMemoryStream = new MemoryStream();
            var xCryptoStream = new CryptoStream(xMemoryStream, xRijndael.CreateDecryptor(), CryptoStreamMode.Write);
            xCryptoStream.Write(xEncryptedBytes, 0, xEncryptedBytes.Length);
            xCryptoStream.Flush();
            // Closing the crypto stream writes the final block and strips the padding, so the
            // memory stream holds the whole plaintext only after this.
            xCryptoStream.Close();

            return Encoding.UTF8.GetString(xMemoryStream.ToArray());
        }

        public static string RijndaelEncrypt(string xPlainText, out byte[] xFirstKey, out byte[] xSecondKey)
        {
            Rijndael xRijndael = Rijndael.Create();
            // Key and IV are generated before the empty check, so the out parameters are set even
            // when the plaintext is empty.
            xRijndael.GenerateIV();
            xRijndael.GenerateKey();
            xSecondKey = xRijndael.IV;
            xFirstKey = xRijndael.Key;

            if (string.IsNullOrEmpty(xPlainText))
            {
                return "";
            }

            var xByte = Encoding.UTF8.GetBytes(xPlainText);
            using (var xMemoryStream = new MemoryStream())
            {
                using (var xCryptoStream = new CryptoStream(xMemoryStream, xRijndael.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    xCryptoStream.Write(xByte, 0, xByte.Length);
                    // FlushFinalBlock writes the padded last block before the buffer is read;
                    // without it the tail of the ciphertext would be missing.
                    xCryptoStream.FlushFinalBlock();
                    xMemoryStream.Flush();

                    return Convert.ToBase64String(xMemoryStream.ToArray());
                }
            }
        }

        private static byte[] GenerateDesKey()
        {
            var xResult = new byte[8];

            var xGuid = Guid.NewGuid();
            byte[] xByteArray = xGuid.ToByteArray();

            for (int i = 0; i < 8; i++)
                xResult[i] = xByteArray[i * 2];

            return xResult;
        }
    }
}
