/*
 * Checks FATaskCon outside the window: its help text when run with no arguments, a CryptoValue
 * round trip that fails on a wrong password, and a registry read under a missing key.
 */
using System;
using FATaskCon;
using Xunit;

namespace FATask.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void NoArgumentsPrintsTheOptionHelpAndExample()
        {
            string output = Con.Run("");

            Assert.Contains("オプション", output);
            Assert.Contains("/TargetDir:対象ディレクトリ", output);
            Assert.Contains("FATaskCon.exe /Method:0", output);
        }

        [Fact]
        public void CryptoValueRoundTripsAndRefusesAWrongPassword()
        {
            var crypto = new CryptoValue();
            string secret = crypto.EncryptString("日本語のファイル名.txt", "パスワード");

            Assert.NotEqual("日本語のファイル名.txt", secret);
            Assert.Equal("日本語のファイル名.txt", crypto.DecryptString(secret, "パスワード"));
            // Any exception counts, since only the refusal matters here.
            Assert.ThrowsAny<Exception>(() => crypto.DecryptString(secret, "違うパスワード"));
        }

        [Fact]
        public void AMultiStringValueUnderAMissingKeyIsNull()
        {
            // A fresh random key name ensures that the key does not exist.
            var reg = new WinRegistry { KeyName = @"Software\FATask-missing-" + Guid.NewGuid().ToString("N") + @"\" };

            Assert.Null(reg.GetRegistryEx("Folders"));
        }
    }
}
