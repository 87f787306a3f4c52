// Stand-in for the update-notification agent's COM library (FNCClient11Lib), as a local service
// replacement. The feed is named by the environment variable UPDATE_FEED: a folder, or a URL
// (e.g. http://127.0.0.1:8080/feed/). The feed of a product is the file <product guid>.xml there:
//   <notifications>
//     <update title="Update 1" category="Patch" size="2 KB" maintenancedate="" reboot="" file="u1.exe">
//       Description; markup such as <br> and <p> goes inside <![CDATA[ ]]></update>
//     <message title="..." ...>a notification that is only a message</message>
//   </notifications>
// "file" is relative to the feed. Download copies it to the given path on a worker thread, with
// progress; Execute starts the downloaded file and waits for it, on a worker thread.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Xml;

namespace FNCClient11Lib
{
    public enum LanguageCode
    {
        LANG_ENGLISH = 1033
    }

    public enum NotificationProperty
    {
        NP_Title,
        NP_Description,
        NP_Category,
        NP_Size,
        NP_MaintenanceDate,
        NP_Reboot_required,
        NP_FullyQualifiedFileName
    }

    public delegate void DownloadProgressEventHandler(int bytesDownloaded, int percentComplete, string transferRate, string timeRemaining);
    public delegate void ResultEventHandler(int result);
    public delegate void BeginEventHandler();

    public interface IUSAgent6
    {
        bool IsConnectedToNotificationServer(string productCode);
        NotificationCollection GetNotificationCollection(string productCode);
    }

    public interface INotification6
    {
        string GetProperty(NotificationProperty property);
        bool IsUpdate();
        bool Download(bool background, bool ownDialog, string path);
        void Execute();
    }

    public class USAgentClass : IUSAgent6
    {
        // The product's feed file; a relative folder is taken from the current directory.
        static Uri FeedUri(string productCode)
        {
            string feed = Environment.GetEnvironmentVariable("UPDATE_FEED");
            if (string.IsNullOrEmpty(feed) || string.IsNullOrEmpty(productCode))
                throw new WebException("No update feed for " + productCode);
            if (!feed.EndsWith("/")) feed += "/";
            Uri root;
            if (!Uri.TryCreate(feed, UriKind.Absolute, out root) || root.IsFile)
                root = new Uri(Path.GetFullPath(feed.Replace('\\', '/')));
            return new Uri(root, productCode + ".xml");
        }

        static XmlDocument Load(Uri uri)
        {
            XmlDocument doc = new XmlDocument();
            using (WebResponse response = WebRequest.Create(uri).GetResponse())
            using (Stream s = response.GetResponseStream())
                doc.Load(s);
            return doc;
        }

        public bool IsConnectedToNotificationServer(string productCode)
        {
            try
            {
                Load(FeedUri(productCode));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public NotificationCollection GetNotificationCollection(string productCode)
        {
            Uri uri = FeedUri(productCode);
            NotificationCollection notes = new NotificationCollection();
            foreach (XmlNode node in Load(uri).DocumentElement.ChildNodes)
                if (node is XmlElement)
                    notes.Add(new Notification((XmlElement)node, uri));
            return notes;
        }
    }

    public class NotificationCollection : IEnumerable
    {
        readonly ArrayList items = new ArrayList();

        internal void Add(Notification note)
        {
            items.Add(note);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class Notification : INotification6
    {
        readonly XmlElement entry;
        readonly Uri source;
        string fileName;

        public event DownloadProgressEventHandler OnDownloadProgress;
        public event ResultEventHandler OnDownloadComplete;
        public event BeginEventHandler OnExecuteBegin;
        public event ResultEventHandler OnExecuteComplete;

        internal Notification(XmlElement entry, Uri feed)
        {
            this.entry = entry;
            source = new Uri(feed, entry.GetAttribute("file"));
            // Before a download the file name is the feed's copy.
            fileName = source.IsFile ? source.LocalPath : source.AbsoluteUri;
        }

        public string GetProperty(NotificationProperty property)
        {
            switch (property)
            {
                case NotificationProperty.NP_Description: return entry.InnerText.Trim();
                case NotificationProperty.NP_FullyQualifiedFileName: return fileName;
                case NotificationProperty.NP_Reboot_required: return entry.GetAttribute("reboot");
                case NotificationProperty.NP_MaintenanceDate: return entry.GetAttribute("maintenancedate");
                default: return entry.GetAttribute(property.ToString().Substring(3).ToLowerInvariant());
            }
        }

        public bool IsUpdate()
        {
            return entry.Name == "update";
        }

        // The stand-in has no dialog of its own (ownDialog is not used); the caller's events report.
        public bool Download(bool background, bool ownDialog, string path)
        {
            if (!background)
                return Copy(path) == 0;
            new Thread(delegate() { Copy(path); }) { IsBackground = true }.Start();
            return true;
        }

        int Copy(string path)
        {
            int result = 0;
            try
            {
                using (WebResponse response = WebRequest.Create(source).GetResponse())
                using (Stream from = response.GetResponseStream())
                using (Stream to = File.Create(path))
                {
                    long length = response.ContentLength;
                    byte[] buffer = new byte[8192];
                    int done = 0, n;
                    Stopwatch clock = Stopwatch.StartNew();
                    while ((n = from.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        to.Write(buffer, 0, n);
                        done += n;
                        double rate = done / Math.Max(clock.Elapsed.TotalSeconds, 0.001);
                        int percent = length > 0 ? (int)(done * 100 / length) : 0;
                        string remaining = length > 0 ? (int)Math.Ceiling((length - done) / rate) + " seconds remaining" : "";
                        if (OnDownloadProgress != null)
                            OnDownloadProgress(done, percent, (int)(rate / 1024) + " KB/s", remaining);
                    }
                }
                fileName = path;
            }
            catch (Exception)
            {
                result = 1;
            }
            if (OnDownloadComplete != null)
                OnDownloadComplete(result);
            return result;
        }

        // Starts the downloaded file (a managed .exe runs through mono; a script would need the
        // execute bit, which the copy does not keep), waits for it and reports its exit code, or -1
        // when it cannot be started.
        public void Execute()
        {
            new Thread(delegate()
            {
                if (OnExecuteBegin != null)
                    OnExecuteBegin();
                int result = -1;
                try
                {
                    using (Process p = Process.Start(fileName))
                    {
                        p.WaitForExit();
                        result = p.ExitCode;
                    }
                }
                catch (Exception) { }
                if (OnExecuteComplete != null)
                    OnExecuteComplete(result);
            }) { IsBackground = true }.Start();
        }
    }
}
