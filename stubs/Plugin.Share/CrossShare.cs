// Stand-in for the Plugin.Share package (Plugin.Share): only the members this app calls.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Share.Abstractions;

namespace Plugin.Share
{
    /// <summary>The phone's share sheet: each message is printed and kept in Shared.</summary>
    public class CrossShare
    {
        public static bool IsSupported => true;

        public static CrossShare Current { get; } = new CrossShare();

        /// <summary>Every message shared, in order.</summary>
        public static List<ShareMessage> Shared { get; } = new List<ShareMessage>();

        public Task<bool> Share(ShareMessage message)
        {
            lock (Shared)
                Shared.Add(message);
            Console.WriteLine($"Share: \"{message.Title}\" \"{message.Text}\" {message.Url}");
            return Task.FromResult(true);
        }
    }
}
