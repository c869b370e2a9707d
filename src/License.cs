/*
 * Decides trial and license state. The trial is measured from the creation time of the per-user
 * configuration file. A key is accepted when, with hyphens removed, it is exactly twelve
 * characters equal to the first twelve characters of a Base64 DES result computed from two fixed
 * strings, after /, + and = are removed from that result.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using MultiPaper.Properties;

namespace MultiPaper
{
    public class License
    {
        /// <summary>
        /// 製品試用期間が過ぎているか確認
        /// </summary>
        public static bool IsOrverTrial()
        {
            // If the user configuration file does not exist yet, the trial is not considered over.
            string AssemblyPath = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
            if (!File.Exists(AssemblyPath))
            {
                return false;
            }
            DateTime creationDtime = File.GetCreationTime(AssemblyPath);
            // Compares calendar dates only. A file created on the 1st gives the 8th, so the trial
            // counts as over from the 9th.
            DateTime dtime = creationDtime.AddDays(7);
            if (dtime.Date < DateTime.Now.Date)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ライセンス登録しているか？ 
        /// </summary>
        public static bool IsLicensed()
        {
            // The key stored in the application settings. An empty value means unlicensed without
            // computing anything.
            string inputkey = Settings.Default.LicenseKey;
            if (string.IsNullOrEmpty(inputkey))
            {
                return false;
            }
            return IsLicensedKey(inputkey);
        }

        public static int LicenseKeyLength
        {
            get { return 12; }
        }

        /// <summary>
        /// ライセンスキーが正しいものか検証する
        /// </summary>
        /// <param name="inputkey">キー</param>
        public static bool IsLicensedKey(string inputkey)
        {
            if (string.IsNullOrEmpty(inputkey))
            {
                return false;
            }
            // Hyphens are stripped so a grouped key such as four-four-four characters with two
            // hyphens still has length 12.
            inputkey = inputkey.Replace("-", "");
            if (inputkey.Length != LicenseKeyLength) { return false; }
            string key = "SolvoTro";
            string target = "WAC-Wallpaper Auto Changer";
            // The expected value does not depend on the input and is recomputed on every call.
            string attached = EncryptString(target ,key).Replace("/","").Replace("+","").Replace("=","").Substring(0,LicenseKeyLength);
            string keyuse = inputkey.Substring(0, LicenseKeyLength);
            if (attached != keyuse)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// KEYを元にDES暗号化
        /// </summary>
        private static string EncryptString(string str, string key)
        {
            // The first argument supplies both the DES key (after resizing) and the plaintext. The
            // second argument supplies the IV. Both are resized to the provider's lengths.
            var cryptProvider = new DESCryptoServiceProvider();
            byte[] keyByte = Encoding.UTF8.GetBytes(str);
            byte[] initVecByte = Encoding.UTF8.GetBytes(key);

            cryptProvider.Key = ResizeBytesArray(keyByte, cryptProvider.Key.Length);
            cryptProvider.IV = ResizeBytesArray(initVecByte, cryptProvider.IV.Length);

            var ms = new MemoryStream();
            ICryptoTransform encryptor = cryptProvider.CreateEncryptor();
            var cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write);

            cs.Write(keyByte, 0, keyByte.Length);
            // Pads and writes the last block so that ToArray returns the full ciphertext.
            cs.FlushFinalBlock();

            byte[] buffer = ms.ToArray();

            cs.Close();
            ms.Close();

            return Convert.ToBase64String(buffer);
        }
        /// <summary>
        /// バイト配列のサイズ変更
        /// </summary>
        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
                // When the input is shorter than newSize it is copied and zero-padded. For
                // example, 5 bytes resized to 8 become those 5 bytes followed by 3 zeros.
                byte[] newBytes = new byte[newSize];
                int i;
                if (bytes.Length < newSize)
                {
                    for (i = 0; i < bytes.Length; i++)
                        newBytes[i] = bytes[i];
                    return newBytes;
                }
                int c = 0;
                for (int j = newSize; j < bytes.Length; j++)
                {
                    newBytes[c++] = (byte)(newBytes[c++] ^ bytes[j]);
                    if (c >= newBytes.Length) c = 0;
                }
                return newBytes;
        }
    }
}
