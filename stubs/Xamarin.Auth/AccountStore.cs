// Stand-in for the Xamarin.Auth package (Xamarin.Auth): only the members this app calls.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Xamarin.Auth
{
    /// <summary>
    /// The device's account store: a JSON file "accounts.json" in the Personal folder holding one
    /// list of accounts per service id (on .NET on Linux, Personal is $HOME/Documents; it is
    /// created if missing). The file is read afresh on every call.
    /// </summary>
    public class AccountStore
    {
        static readonly object FileLock = new object();

        AccountStore()
        {
        }

        public static AccountStore Create() => new AccountStore();

        public IEnumerable<Account> FindAccountsForService(string serviceId)
        {
            lock (FileLock)
            {
                return Read().TryGetValue(serviceId, out var accounts) ? accounts : new List<Account>();
            }
        }

        /// <summary>Replaces the service's account with the same Username, or adds it.</summary>
        public void Save(Account account, string serviceId)
        {
            lock (FileLock)
            {
                var all = Read();
                if (!all.TryGetValue(serviceId, out var accounts))
                    all[serviceId] = accounts = new List<Account>();
                var index = accounts.FindIndex(a => a.Username == account.Username);
                if (index >= 0)
                    accounts[index] = account;
                else
                    accounts.Add(account);
                Write(all);
            }
        }

        /// <summary>Removes the service's accounts with the same Username.</summary>
        public void Delete(Account account, string serviceId)
        {
            lock (FileLock)
            {
                var all = Read();
                if (all.TryGetValue(serviceId, out var accounts) && accounts.RemoveAll(a => a.Username == account.Username) > 0)
                    Write(all);
            }
        }

        static string FilePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.Create), "accounts.json");

        static Dictionary<string, List<Account>> Read()
        {
            var path = FilePath;
            if (!File.Exists(path))
                return new Dictionary<string, List<Account>>();
            return JsonConvert.DeserializeObject<Dictionary<string, List<Account>>>(File.ReadAllText(path))
                ?? new Dictionary<string, List<Account>>();
        }

        static void Write(Dictionary<string, List<Account>> all)
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(all, Formatting.Indented));
        }
    }
}
