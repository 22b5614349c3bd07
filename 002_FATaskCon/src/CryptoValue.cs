/*
 * Encrypts and decrypts strings with a key and IV derived from a password, and turns the
 * ciphertext into URL-encoded Base64 text. EncryptString and DecryptString each derive their key
 * and IV through GenerateKeyFromPassword with the same salt and iteration count, so the same
 * password gives the same key on both sides. Encryption runs UTF-8 bytes, then encrypt, then
 * Base64, then URL-encode, and decryption undoes those steps in reverse order. An empty input or
 * password returns an empty string, and any failure is rethrown as a new Exception with the same
 * message and the original as inner exception.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.Web;

namespace FATaskCon
{
    public class CryptoValue
    {
        // コンストラクタ.
        public CryptoValue()
        {
        }

        // 文字列を暗号化する(ファイル名の暗号化に使うので日本語でも大丈夫なように.)
        // 全て文字は、txtで渡す。日本語でもOK。

        public string EncryptString(string sourceString, string password)
        {
            try
            {
                if (sourceString == "")
                {
                    return "";
                }

                if (password == "")
                {
                    return "";
                }

                // RijndaelManaged defaults to a 256-bit key and a 128-bit block in CBC mode with
                // PKCS7 padding. Those sizes decide how many bytes GenerateKeyFromPassword draws.
                using var aes = new RijndaelManaged();

                // パスワードから共有鍵と初期化ベクトルを作成
                byte[] key;
                byte[] iv;
                GenerateKeyFromPassword(password, aes.KeySize, out key, aes.BlockSize, out iv);
                aes.Key = key;
                aes.IV = iv;

                // 文字列をバイト型配列に変換
                byte[] source = Encoding.UTF8.GetBytes(sourceString);

                // 暗号化
                using ICryptoTransform encryptor = aes.CreateEncryptor();

                // The whole input is padded and encrypted in one call. For example, 5 UTF-8 bytes
                // become one 16-byte block, which is 24 Base64 characters.
                byte[] encryptBuff = encryptor.TransformFinalBlock(source, 0, source.Length);
                string ret = Convert.ToBase64String(encryptBuff);
                // UrlEncode rewrites the Base64 characters '+', '/' and '=' as %-escapes, so the
                // returned text can be longer than the Base64 string.
                ret = HttpUtility.UrlEncode(ret);
                
                // Dispose をしないとダメみたいだ.
                encryptor.Dispose();
                return ret;
            }
            catch (Exception ex)
            {
                // もう一回エラーにして投げる.
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>
        /// Key and IV come from one PBKDF2 stream. With the default sizes the first 32 bytes become
        /// the key and the next 16 the IV, so swapping the two GetBytes calls would produce
        /// different values.
        /// </summary>
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            try
            {

                // saltは固定で良い
                byte[] salt = Encoding.UTF8.GetBytes("saltは必ず8バイト以上");

                using var deriveBytes = new System.Security.Cryptography.Rfc2898DeriveBytes(password, salt);
                deriveBytes.IterationCount = 1000;
                key = deriveBytes.GetBytes(keySize / 8);
                iv = deriveBytes.GetBytes(blockSize / 8);

            }
            catch (Exception ex)
            {
                // もう一回エラーにして投げる.
                throw new Exception(ex.Message, ex);
            }

        }

        public string DecryptString(string sourceString, string password)
        {
            try
            {
                if (sourceString == "")
                {
                    return "";
                }

                if (password == "")
                {
                    return "";
                }

                using var aes = new RijndaelManaged();

                // パスワードから共有鍵と初期化ベクトルを作成
                byte[] key;
                byte[] iv;
                GenerateKeyFromPassword(password, aes.KeySize, out key, aes.BlockSize, out iv);
                aes.Key = key;
                aes.IV = iv;

                // データを複合化処理し平文化

                string source = sourceString;
                // The URL encoding is undone before Base64 decoding. Text that is not valid Base64
                // afterwards makes FromBase64String throw, and the catch below rewraps that error.
                source = HttpUtility.UrlDecode(source);

                // 文字列をバイト型配列にする
                byte[] sourceBytes = Convert.FromBase64String(source);

                using ICryptoTransform decryptor = aes.CreateDecryptor();
                // With a wrong password this usually fails the padding check and throws a
                // CryptographicException, which is rewrapped below.
                byte[] decryptedData = decryptor.TransformFinalBlock(sourceBytes, 0, sourceBytes.Length);
                // これが良いらしい
                decryptor.Dispose();

                return Encoding.UTF8.GetString(decryptedData);
            }
            catch (Exception ex)
            {
                // もう一回エラーにして投げる.
                throw new Exception(ex.Message, ex);
            }
        }
    }

}
