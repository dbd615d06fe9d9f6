using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using Registry = Microsoft.Win32.Registry;
using RegistryKey = Microsoft.Win32.RegistryKey;
using Wizard2004;

namespace SecurityLibrary
{
    public class Utility
    {
        public enum EActivationConstants
        {
            ACT_ONLINE = 0,
            ACT_OFFLINE = 1
        }

        public const string PRODUCTNAME = "Priravio Graphics";
        public const string PRODUCTFULLNAME = "Priravio Graphics 4";
        public static string SALT_VALUE = Crypto.SALT_VALUE;
        /// <summary>
        /// Product class that CheckProductKey reads from a key's check group.
        /// </summary>
        public const long ValidProductClass = 68638;

        /// <summary>
        /// The vendor's server: web site, licence service (/Priravio4Service.asmx) and version page
        /// (/CheckVersion/Default.aspx). The PRIRAVIO_LINK environment variable sets it.
        /// </summary>
        public static string LINK_PRIRAVIO
        {
            get { return Environment.GetEnvironmentVariable("PRIRAVIO_LINK") ?? "http://127.0.0.1:8731"; }
        }

        const string REGISTRY_KEY = @"Software\Knowledge Management\Slide Wizard\License";

        public static string EncryptMessage(string text)
        {
            return Crypto.EncryptMessage(text);
        }

        public static string DeryptMessage(string text)
        {
            return Crypto.DeryptMessage(text);
        }

        /// <summary>
        /// Encrypts with the key and salt; a non-empty path also gets the salt and the result.
        /// </summary>
        public string EncryptMessage(string text, string salt, string key, string filePath)
        {
            return Crypto.encrypt(text, salt, key, filePath);
        }

        /// <summary>
        /// Decrypts the text, or the file when a path is given; "" when that fails.
        /// </summary>
        public string DecryptMessage(ref string salt, string text, string key, string filePath)
        {
            try
            {
                return Crypto.dcrpt(ref salt, text, key, filePath);
            }
            catch
            {
                return "";
            }
        }

        public string Base64Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        public string Base64Decode(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }

        /// <summary>
        /// A key is six groups of five digits. The last group is the product class plus a hash of
        /// the first five groups (modulo 100000); prodID is read from the second and third groups.
        /// </summary>
        public bool CheckProductKey(string productKey, long productClass, ref int prodID)
        {
            if (productKey == null || !Regex.IsMatch(productKey, @"^\d{5}(-\d{5}){5}$", RegexOptions.ECMAScript))
                return false;
            byte[] hash = SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(productKey.Substring(0, 29) + SALT_VALUE));
            long check = BitConverter.ToUInt32(hash, 0) % 100000;
            if ((long.Parse(productKey.Substring(30)) - check + 100000) % 100000 != productClass)
                return false;
            prodID = int.Parse(productKey.Substring(6, 5) + productKey.Substring(12, 4));
            return true;
        }

        /// <summary>
        /// The number a person gives the vendor for an offline activation (or release): hardware
        /// id, product id and the kind of request, in groups of four.
        /// </summary>
        public string GenerateOfflineNumber(string productKey, bool isActivation)
        {
            int prodID = 0;
            CheckProductKey(productKey, ValidProductClass, ref prodID);
            string number = GetHardwareID().ToString("X8") + prodID.ToString("X8") + (isActivation ? "A" : "D");
            number += (number.Sum(c => (int)c) % 4096).ToString("X3");
            return string.Join("-", Enumerable.Range(0, number.Length / 4).Select(i => number.Substring(i * 4, 4)));
        }

        public long GetHardwareID()
        {
            byte[] mac = new byte[6];
            GetMACAddress(ref mac);
            byte[] hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + ByteToHexStr(mac, 6)));
            return BitConverter.ToUInt32(hash, 0);
        }

        /// <summary>
        /// The first non-loopback adapter's address; returns 0 when found, 1 when not.
        /// </summary>
        public int GetMACAddress(ref byte[] macAddr)
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] address = ni.GetPhysicalAddress().GetAddressBytes();
                if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && address.Length == 6)
                {
                    Array.Copy(address, macAddr, 6);
                    return 0;
                }
            }
            return 1;
        }

        public string ByteToHexStr(byte[] bytes, int length)
        {
            return string.Concat(bytes.Take(length).Select(b => b.ToString("X2")));
        }

        public void HexStrToByte(string hex, ref byte[] bytes, int length)
        {
            for (int i = 0; i < length; i++)
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
        }

        public void EncodeSysTime(DateTime time, ref long time1, ref long time2)
        {
            long fileTime = time.ToFileTime();
            time1 = fileTime >> 32;
            time2 = fileTime & 0xFFFFFFFF;
        }

        public DateTime DecodeSysTime(long time1, long time2)
        {
            return DateTime.FromFileTime((time1 << 32) | time2);
        }

        /// <summary>
        /// Whether the vendor's server can be reached.
        /// </summary>
        public bool GetInternetConnectedState()
        {
            try
            {
                Uri uri = new Uri(LINK_PRIRAVIO);
                using (TcpClient client = new TcpClient())
                    return client.BeginConnect(uri.Host, uri.Port, null, null).AsyncWaitHandle.WaitOne(5000) && client.Connected;
            }
            catch
            {
                return false;
            }
        }

        public static string GetOldLicensePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Knowledge Management\\Priravio Graphics");
        }

        public static bool UserCanUpgradePriravio()
        {
            return Settings.WizardPath.IsPerUserInstallation
                || new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// The product key of the last activation; installation mode reads the machine's copy.
        /// </summary>
        public string GetProductKey(bool isFromInstallation)
        {
            return GetValue(isFromInstallation ? Registry.LocalMachine : Registry.CurrentUser, "Anchor", "");
        }

        public void StoreAnchor(string productKey)
        {
            SetValue("Anchor", productKey);
        }

        public void ClearAnchor()
        {
            SetValue("Anchor", null);
        }

        public void MarkTrial()
        {
            SetValue("Trial", "1");
        }

        public bool CheckTrial()
        {
            return GetValue(Registry.CurrentUser, "Trial", "") == "1";
        }

        public void SetRegisterKey(long value)
        {
            SetValue("Register", value.ToString());
        }

        public string CheckRegisterKey()
        {
            return GetValue(Registry.CurrentUser, "Register", "");
        }

        public void SetRenewalKey(long value)
        {
            SetValue("Renewal", value.ToString());
        }

        public string CheckRenewalKey()
        {
            return GetValue(Registry.CurrentUser, "Renewal", "0");
        }

        public void SetWizardActivationFilePath(string path)
        {
            SetValue("ActivationFile", path);
        }

        public string GetWizardActivationFilePath()
        {
            return GetValue(Registry.CurrentUser, "ActivationFile", "");
        }

        string GetValue(RegistryKey hive, string name, string defaultValue)
        {
            using (RegistryKey key = hive.OpenSubKey(REGISTRY_KEY))
                return key == null ? defaultValue : (string)key.GetValue(name, defaultValue);
        }

        void SetValue(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY))
            {
                if (value == null)
                    key.DeleteValue(name, false);
                else
                    key.SetValue(name, value);
            }
        }
    }
}
