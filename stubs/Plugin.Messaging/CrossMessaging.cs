// Stand-in for the Xam.Plugins.Messaging package (Plugin.Messaging): only the members this app calls.
using System;
using System.Collections.Generic;

namespace Plugin.Messaging
{
    /// <summary>
    /// The phone's mail app, SMS composer and dialer: each request is printed and kept in Sent.
    /// </summary>
    public class CrossMessaging
    {
        public static CrossMessaging Current { get; } = new CrossMessaging();

        /// <summary>Every request made, in order, as printed (e.g. "Dialer: call 1234567890 (Ann Lee)").</summary>
        public static List<string> Sent { get; } = new List<string>();

        public EmailTask EmailMessenger { get; } = new EmailTask();
        public SmsTask SmsMessenger { get; } = new SmsTask();
        public PhoneCallTask PhoneDialer { get; } = new PhoneCallTask();

        internal static void Record(string line)
        {
            lock (Sent)
                Sent.Add(line);
            Console.WriteLine(line);
        }
    }

    public class EmailTask
    {
        public bool CanSendEmail => true;

        public void SendEmail(string to, string subject, string message) =>
            CrossMessaging.Record($"Email: to {to}, subject \"{subject}\", message \"{message}\"");
    }

    public class SmsTask
    {
        public bool CanSendSms => true;

        public void SendSms(string recipient, string message) =>
            CrossMessaging.Record($"SMS: to {recipient}, message \"{message}\"");
    }

    public class PhoneCallTask
    {
        public bool CanMakePhoneCall => true;

        public void MakePhoneCall(string number, string name = null) =>
            CrossMessaging.Record(name == null ? $"Dialer: call {number}" : $"Dialer: call {number} ({name})");
    }
}
