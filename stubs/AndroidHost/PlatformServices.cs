// Stand-in for Xamarin.Forms' Android platform: one main thread with a queue, a ticker, timers.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
    public class PlatformServices : IPlatformServices
    {
        readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        readonly Thread _mainThread;

        public PlatformServices()
        {
            _mainThread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _mainThread.Start();
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext(this));
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Unhandled on main thread: " + ex);
                    Crashes.Add(ex);
                }
            }
        }

        /// <summary>
        /// What escaped to the main loop; on a phone each would have crashed the app.
        /// </summary>
        public List<Exception> Crashes { get; } = new List<Exception>();

        public List<Uri> UrisOpened { get; } = new List<Uri>();

        public void Stop() => _queue.CompleteAdding();

        public bool IsInvokeRequired => Thread.CurrentThread != _mainThread;

        /// <summary>
        /// Always Light in this stub; Android's Forms platform follows the phone's dark-mode
        /// setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => Device.Android;

        public void BeginInvokeOnMainThread(Action action)
        {
            if (!_queue.IsAddingCompleted)
                _queue.Add(action);
        }

        public Ticker CreateTicker() => new MainThreadTicker(this);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            var bytes = MD5.HashData(Encoding.UTF8.GetBytes(input));
            return Convert.ToHexString(bytes);
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        /// <summary>
        /// Every name gives Color.Default in this stub, whereas Android's Forms platform resolves
        /// Android's named system colours.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using var client = new HttpClient();
            var bytes = await client.GetByteArrayAsync(uri, cancellationToken);
            return new MemoryStream(bytes);
        }

        public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStorage(System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForApplication());

        public void OpenUriAction(Uri uri)
        {
            UrisOpened.Add(uri);
            Console.WriteLine("Open: " + uri);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => BeginInvokeOnMainThread(() =>
            {
                if (!callback())
                    timer.Dispose();
                else
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication() => Stop();

        /// <summary>
        /// Every view measures 0 by 0 in this stub, unlike Android, where the platform measures the
        /// real native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));

        class MainThreadContext : SynchronizationContext
        {
            readonly PlatformServices _services;

            public MainThreadContext(PlatformServices services) => _services = services;

            public override void Post(SendOrPostCallback d, object state) => _services.BeginInvokeOnMainThread(() => d(state));
        }

        class MainThreadTicker : Ticker
        {
            readonly PlatformServices _services;
            Timer _timer;

            public MainThreadTicker(PlatformServices services) => _services = services;

            protected override void EnableTimer()
            {
                _timer = new Timer(_ => _services.BeginInvokeOnMainThread(() => SendSignals()), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }
    }

    /// <summary>The app's isolated storage, as Forms' Android platform hands it to UriImageSource.</summary>
    class IsolatedStorage : IIsolatedStorageFile
    {
        readonly System.IO.IsolatedStorage.IsolatedStorageFile _store;

        public IsolatedStorage(System.IO.IsolatedStorage.IsolatedStorageFile store) => _store = store;

        public Task CreateDirectoryAsync(string path)
        {
            _store.CreateDirectory(path);
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(_store.DirectoryExists(path));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(_store.FileExists(path));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(_store.GetLastWriteTime(path));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(_store.OpenFile(path, mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(_store.OpenFile(path, mode, access, share));
    }

    public class SystemResourcesProvider : ISystemResourcesProvider
    {
        /// <summary>
        /// An empty dictionary in this stub; Forms' Android provider fills it with the
        /// Device.Styles text styles.
        /// </summary>
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
