// Stand-in for the Xbox save device, XNA's Microsoft.Xna.Framework.Storage, which no desktop
// runtime has. There is one device, always connected; a container is a folder of that name under
// the user's local application data folder, and its files are real files. The Begin/End pairs
// complete at once, and the selector calls its callback on another thread, as XNA's does.
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        private static readonly StorageDevice device = new StorageDevice();

        public bool IsConnected { get { return true; } }

        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            StorageResult result = new StorageResult(state);
            if (callback != null) Task.Run(() => callback(result));
            return result;
        }

        public static StorageDevice EndShowSelector(IAsyncResult result) { return device; }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            StorageResult result = new StorageResult(state) { displayName = displayName };
            if (callback != null) callback(result);
            return result;
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData,
                Environment.SpecialFolderOption.Create), ((StorageResult)result).displayName);
            Directory.CreateDirectory(folder);
            return new StorageContainer(folder);
        }

        private class StorageResult : IAsyncResult
        {
            internal string displayName;

            public StorageResult(object state) { AsyncState = state; }

            public object AsyncState { get; private set; }
            public WaitHandle AsyncWaitHandle { get; } = new ManualResetEvent(true);
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    public class StorageContainer : IDisposable
    {
        private readonly string folder;

        public StorageContainer(string folder) { this.folder = folder; }

        public bool FileExists(string file) { return File.Exists(Path.Combine(folder, file)); }
        public Stream OpenFile(string file, FileMode mode) { return File.Open(Path.Combine(folder, file), mode); }
        public Stream CreateFile(string file) { return File.Create(Path.Combine(folder, file)); }
        public void DeleteFile(string file) { File.Delete(Path.Combine(folder, file)); }
        public void Dispose() { }
    }
}
