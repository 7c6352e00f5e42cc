using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace IxraTra.Util.Security
{
    /// <summary>
    /// The signed-in account's credentials, in one file of the user's application-data folder,
    /// protected with ProtectedData for the current user.
    /// </summary>
    public static class SecureSettingApp
    {
        private static readonly string FilePath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IxraTra", "secure.dat");
        private static readonly object fileLock = new object();

        public static void SaveEmail(string email) => Save("email", email);
        public static void SavePassword(string password) => Save("password", password);
        public static void SaveToken(string token) => Save("token", token);
        public static void SaveIsPremium(bool isPremium) => Save("is_premium", isPremium.ToString());

        public static string GetToken() => Get("token");
        public static string GetIsPremium() => Get("is_premium");

        /// <summary>
        /// True when an email and a token are saved.
        /// </summary>
        public static bool IsSecureExist()
        {
            return !string.IsNullOrEmpty(Get("email")) && !string.IsNullOrEmpty(Get("token"));
        }

        private static string Get(string key)
        {
            lock (fileLock)
                return Load().TryGetValue(key, out string value) ? value : string.Empty;
        }

        private static void Save(string key, string value)
        {
            lock (fileLock)
            {
                var settings = Load();
                settings[key] = value;
                var plain = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(settings));
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllBytes(FilePath, ProtectedData.Protect(plain, null, DataProtectionScope.CurrentUser));
            }
        }

        private static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath))
                return new Dictionary<string, string>();
            var plain = ProtectedData.Unprotect(File.ReadAllBytes(FilePath), null, DataProtectionScope.CurrentUser);
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(Encoding.UTF8.GetString(plain));
        }
    }
}
