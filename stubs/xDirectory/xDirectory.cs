// Stand-in for the xDirectory folder-copy component (class System.IO.xDirectory, assembly xDirectory): indexes the
// Source tree, then copies every folder and file into Destination on a background thread. The events are raised on
// the thread that called StartCopy (Send through its SynchronizationContext), so their handlers may touch controls.
using System.Collections.Generic;
using System.Threading;

namespace System.IO
{
    public enum xDirectoryStatus { Standby, Indexing, Copying, Cancelling }

    public class ItemIndexedEventArgs : EventArgs { }
    public class CopyCompleteEventArgs : EventArgs { }

    public class IndexCompleteEventArgs : EventArgs
    {
        public int FileCount { get; internal set; }
    }

    public class ItemCopiedEventArgs : EventArgs
    {
        public bool IsFolder { get; internal set; }
        public string Destination { get; internal set; }
        public int Index { get; internal set; }
    }

    public class CopyErrorEventArgs : EventArgs
    {
        public Exception Exception { get; internal set; }
        public string Source { get; internal set; }
        public string Destination { get; internal set; }
    }

    public delegate void ItemIndexedEventHandler(object sender, ItemIndexedEventArgs e);
    public delegate void IndexCompleteEventHandler(object sender, IndexCompleteEventArgs e);
    public delegate void ItemCopiedEventHandler(object sender, ItemCopiedEventArgs e);
    public delegate void CopyErrorEventHandler(object sender, CopyErrorEventArgs e);
    public delegate void CopyCompleteEventHandler(object sender, CopyCompleteEventArgs e);

    public class xDirectory
    {
        public event ItemIndexedEventHandler ItemIndexed;
        public event IndexCompleteEventHandler IndexComplete;
        public event ItemCopiedEventHandler ItemCopied;
        public event CopyErrorEventHandler CopyError;
        public event CopyCompleteEventHandler CopyComplete;

        public DirectoryInfo Source { get; set; }
        public DirectoryInfo Destination { get; set; }
        public xDirectoryStatus Status { get; private set; } = xDirectoryStatus.Standby;

        private SynchronizationContext context;
        private volatile bool cancel;

        public void StartCopy()
        {
            if (Status != xDirectoryStatus.Standby) throw new InvalidOperationException("Copy already running.");
            context = SynchronizationContext.Current;
            cancel = false;
            Status = xDirectoryStatus.Indexing;
            new Thread(Copy) { IsBackground = true }.Start();
        }

        public void CancelCopy()
        {
            if (Status != xDirectoryStatus.Standby) { cancel = true; Status = xDirectoryStatus.Cancelling; }
        }

        private void Raise(Action a)
        {
            if (context == null) a(); else context.Send(_ => a(), null);
        }

        private void Copy()
        {
            var folders = new List<DirectoryInfo>();
            var files = new List<FileInfo>();
            var pending = new Stack<DirectoryInfo>();
            pending.Push(Source);
            while (pending.Count > 0 && !cancel)
            {
                DirectoryInfo dir = pending.Pop();
                try
                {
                    foreach (FileInfo f in dir.GetFiles()) { files.Add(f); Raise(() => ItemIndexed?.Invoke(this, new ItemIndexedEventArgs())); }
                    foreach (DirectoryInfo d in dir.GetDirectories()) { folders.Add(d); pending.Push(d); Raise(() => ItemIndexed?.Invoke(this, new ItemIndexedEventArgs())); }
                }
                catch (Exception ex) { Error(ex, dir.FullName, ""); }
            }
            folders.Sort((a, b) => a.FullName.Length.CompareTo(b.FullName.Length));
            int count = files.Count;
            Raise(() => IndexComplete?.Invoke(this, new IndexCompleteEventArgs { FileCount = count }));
            if (!cancel) Status = xDirectoryStatus.Copying;
            for (int i = 0; i < folders.Count && !cancel; i++)
            {
                string target = Target(folders[i].FullName);
                int index = i;
                try { Directory.CreateDirectory(target); Raise(() => ItemCopied?.Invoke(this, new ItemCopiedEventArgs { IsFolder = true, Destination = target, Index = index })); }
                catch (Exception ex) { Error(ex, folders[i].FullName, target); }
            }
            for (int i = 0; i < files.Count && !cancel; i++)
            {
                string target = Target(files[i].FullName);
                int index = i;
                try { Directory.CreateDirectory(Path.GetDirectoryName(target)); files[i].CopyTo(target, true); Raise(() => ItemCopied?.Invoke(this, new ItemCopiedEventArgs { IsFolder = false, Destination = target, Index = index })); }
                catch (Exception ex) { Error(ex, files[i].FullName, target); }
            }
            Status = xDirectoryStatus.Standby;
            Raise(() => CopyComplete?.Invoke(this, new CopyCompleteEventArgs()));
        }

        private string Target(string source) => Path.Combine(Destination.FullName, source.Substring(Source.FullName.TrimEnd(Path.DirectorySeparatorChar).Length + 1));

        private void Error(Exception ex, string source, string destination)
        {
            Raise(() => CopyError?.Invoke(this, new CopyErrorEventArgs { Exception = ex, Source = source, Destination = destination }));
        }
    }
}
