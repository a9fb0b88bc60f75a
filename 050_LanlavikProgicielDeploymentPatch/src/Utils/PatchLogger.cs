/*
 * Records patch errors into per-application log directories, as plain text or XML. PatchErrorItem
 * holds one error and can be serialized both by XmlSerializer and by data contracts.
 * PatchOperationException carries a message id alongside its message. PatchLoggerBase.Log takes
 * the errors a PatchErrorManager gathered since the last log, sorts them into one bucket per log
 * directory, and hands each bucket to a subclass, which writes the file named by FileName in that
 * directory.
 */
using Lanlavik.Progiciel.Deployment.Patch.Installer;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace Lanlavik.Progiciel.Deployment.Patch.Utils
{
    [Serializable]
    [DataContract]
    public class PatchErrorItem
    {
        [XmlElement]
        [DataMember]
        public string ApplicationPath { get; set; }

        [XmlElement]
        [DataMember]
        public string ApplicationName { get; set; }

        [XmlElement]
        [DataMember]
        public string ApplicationVersion { get; set; }

        [XmlElement]
        [DataMember]
        public string Message { get; set; }

        [XmlElement]
        [DataMember]
        public string MessageId { get; set; }

        [XmlElement]
        [DataMember]
        public DateTime TimeStamp { get; set; }

        [XmlElement]
        [DataMember]
        public int ClientRevision { get; set; }

        [XmlElement]
        [DataMember]
        public int ServiceRevision { get; set; }

        [XmlElement]
        [DataMember]
        public PatchErrorType ErrorType { get; set; }

        [XmlElement]
        [DataMember]
        public bool IsScheduledInstallation { get; set; }

        [XmlElement]
        [DataMember]
        public bool IsFresh { get; set; }

        [XmlElement]
        [DataMember]
        public bool HasBeenSent { get; set; }
    }
}


namespace Lanlavik.Progiciel.Deployment.Patch.Utils.PatchLogger
{
    /// <summary>
    /// Constructors that take no message id set it to "UnknownError"; the parameterless and
    /// serialization constructors leave it null.
    /// </summary>
    [Serializable]
    public class PatchOperationException : Exception
    {
        private string messageId;
        public string MessageId 
        {
            get
            {
                return messageId;
            }
            set
            {
                messageId = value;
            }
        }

        public PatchOperationException() : base() { }
        protected PatchOperationException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public PatchOperationException(string message, string messageId) : base(message) { MessageId = messageId; }
        public PatchOperationException(string message, string messageId, Exception innerException) : base(message, innerException) { MessageId = messageId; }

        public PatchOperationException(string message) : base(message) { MessageId = "UnknownError"; }
        public PatchOperationException(string message, Exception innerException) : base(message, innerException) { MessageId = "UnknownError";  }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }


    internal abstract class PatchLoggerBase : IPatchLogger
    {
        public abstract string FileName { get; }

        public void Log(PatchErrorManager errorManager)
        {
            // Every key of LogDirectoriesDict gets a bucket, even an empty one, so each directory
            // is passed to the subclass on every call.
            var messageDictionnary = new Dictionary<string, List<PatchErrorItem>>();

            foreach(var path in errorManager.LogDirectoriesDict.Keys)
            {
                messageDictionnary.Add(path, new List<PatchErrorItem>());
            }

            foreach(var item in errorManager.PatchErrorsSinceLastLog)
            {
                // An unspecified error goes to every directory; any other error goes only to the
                // bucket whose key equals its ApplicationPath, and is dropped when no key matches.
                // For example, with two directories, one unspecified error and one error for the
                // first path, the first bucket gets two items and the second gets one.
                if(item.ErrorType == PatchErrorType.UnspecifiedError)
                {
                    foreach (var pathInDictionnary in messageDictionnary.Keys.ToList())
                    {
                        messageDictionnary[pathInDictionnary].Add(item);
                    }
                }
                else
                {
                    if (messageDictionnary.ContainsKey(item.ApplicationPath))
                    {
                        messageDictionnary[item.ApplicationPath].Add(item);
                    }
                }
            }


            foreach(var path in messageDictionnary.Keys)
            {
                // Each directory is written inside its own try, so a failing directory does not
                // stop the rest; failures are swallowed.
                try
                {
                    Log(errorManager.LogDirectoriesDict[path], messageDictionnary[path]);
                }
                catch
                {
                }
            }

                
        }
        

        protected abstract void Log(DirectoryInfo directoryInfo, IEnumerable<PatchErrorItem> errorItems);
    }


    internal class TxtPatchLogger : PatchLoggerBase
    {
        public override string FileName => "log.txt";

        protected override void Log(DirectoryInfo directoryInfo, IEnumerable<PatchErrorItem> errorItems)
        {
            // Lines accumulate into one string joined by newlines and are appended in a single
            // write.
            string clientMessage = "";
            string versionInformation = "";
            foreach (PatchErrorItem log in errorItems)
            {
                // versionInformation carries over from the previous item when the current one has
                // no ApplicationName, so such an item is tagged with the last application seen.
                if (!string.IsNullOrEmpty(log.ApplicationName))
                {
                    var strApplicationVersion = log.ApplicationVersion != null ? log.ApplicationVersion.ToString() : "[null]";
                    versionInformation = string.Format(CultureInfo.InvariantCulture, "Patch : {0} V{1}", log.ApplicationName, strApplicationVersion) + " ";
                }

                if (!string.IsNullOrEmpty(clientMessage))
                {
                    clientMessage += Environment.NewLine;
                }

                // The stamp is the time of writing, not the item's TimeStamp. A line reads like
                // "<now> Patch : Name V1.2 : message", or "<now> : message" when no application
                // has been seen yet.
                clientMessage += $"{DateTime.Now.ToString(CultureInfo.InvariantCulture)} {versionInformation}: {log.Message}";
            }

            // An empty bucket writes nothing and creates neither the directory nor the file.
            if (string.IsNullOrEmpty(clientMessage))
            {
                return;
            }

            // Refresh makes Exists reflect the disk now rather than a value cached by an earlier
            // query.
            directoryInfo.Refresh();
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }

            var logFile = new FileInfo(Path.Combine(directoryInfo.FullName, FileName));

            logFile.Refresh();
            if (!logFile.Exists)
            {
                logFile.Create().Dispose();
            }

            using (StreamWriter sw = File.AppendText(logFile.FullName))
            {
                sw.WriteLine(clientMessage);
            }
        }
    }

    internal class XmlPatchLogger : PatchLoggerBase
    {
        public override string FileName => "log.xml";

        /// <summary>
        /// The whole file is read back, the new items are appended, and the full list is written
        /// over it, so the file holds one XML list of all items logged. Any exception here is
        /// swallowed.
        /// </summary>
        protected override void Log(DirectoryInfo directoryInfo, IEnumerable<PatchErrorItem> errorItems)
        {
            try
            {
                directoryInfo.Refresh();
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }

                var logFile = new FileInfo(Path.Combine(directoryInfo.FullName, FileName));

                logFile.Refresh();

                var alreadyLogs = new List<PatchErrorItem>();

                if (!logFile.Exists)
                {
                    logFile.Create().Dispose();
                }
                else
                {
                    // If reading fails or times out, Deserialize returns null and the list starts
                    // empty.
                    alreadyLogs = Deserialize(logFile) ?? new List<PatchErrorItem>();
                }

                alreadyLogs.AddRange(errorItems);

                Serialize(logFile.FullName, alreadyLogs);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Retries the write every 200 ms until one succeeds or about 2.5 s have passed since the
        /// start. FileShare.None makes a concurrent open fail, and the retry waits that out.
        /// FileMode.Create truncates the old content.
        /// </summary>
        private static void Serialize(string logPath, List<PatchErrorItem> logs)
        {
            var xws = new XmlWriterSettings() { Indent = true };
            var serializer = new XmlSerializer(typeof(List<PatchErrorItem>));
            System.Threading.Tasks.Task timeout = System.Threading.Tasks.Task.Delay(2500);
            bool success = false;
            do
            {
                if (timeout.IsCompleted)
                {
                    break;
                }
                try
                {
                    using (var fs = System.IO.File.Open(logPath, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                    {
                        using (XmlWriter xw = XmlWriter.Create(fs, xws))
                        {
                            serializer.Serialize(xw, logs);
                        }
                    }
                    success = true;
                }
                catch (Exception) { }

                System.Threading.Tasks.Task.Delay(200).Wait();
            }
            while (!success);
        }

        /// <summary>
        /// Reads with the same retry and time window as Serialize, with DTDs prohibited and no
        /// resolver, so the file cannot pull in external content. Returns null when no attempt
        /// succeeds in time.
        /// </summary>
        internal static List<PatchErrorItem> Deserialize(FileInfo logFile)
        {
            System.Threading.Tasks.Task timeOut = System.Threading.Tasks.Task.Delay(2500);
            bool success = false;
            var serializer = new XmlSerializer(typeof(List<PatchErrorItem>));
            var readerSettings = new XmlReaderSettings() { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            List<PatchErrorItem> errorReports = null;
            do
            {
                if (timeOut.IsCompleted)
                {
                    break;
                }
                try
                {
                    using (var stream = logFile.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                    using (XmlReader xr = XmlReader.Create(stream, readerSettings))
                    {
                        errorReports = serializer.Deserialize(xr) as List<PatchErrorItem>;
                    }
                    success = true;
                }
                catch (Exception) { }

                System.Threading.Tasks.Task.Delay(200).Wait();
            }
            while (!success);

            return errorReports;
        }
    }
}
