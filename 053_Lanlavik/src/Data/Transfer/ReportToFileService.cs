/*
 * Writes notifications received as an observer to a text log file named after the linked id,
 * appending one entry per event. Each OnNext, OnError and OnProgress override builds its text from
 * a header holding the local time, LinkedId and an event type, then passes it to TryWriteToFile.
 * TryWriteToFile opens, appends to and closes the file on every call. The path is rebuilt from
 * DirectoryName, PrefixeFileName and LinkedId on each write, so changing those properties sends
 * later messages to another file.
 */
using System;
using System.Data.Common;
using System.Globalization;
using System.IO;

using Lanlavik.Executable.Enumeration;
using Lanlavik.Notify;

namespace Lanlavik.Data.Transfer
{
    public class ReportToFileService<TNotification> : NotifiableLinkedToIdBase<TNotification>, IDisposable where TNotification : NotificationBase
    {
        private FileStream _fileStream;
        private StreamWriter _streamWriter;

        public string DirectoryName { get; set; }

        public string PrefixeFileName { get; set; }

        protected virtual string GetMessageHeader(string type)
        {
            // The header ends with a space so the caller's text can follow it directly on the same
            // line.
            return string.Format(CultureInfo.InvariantCulture, "{0} -- {1} -- {2} ", DateTime.Now, LinkedId, type);
        }

        /// <summary>
        /// Nom complet du fichier de log.
        /// </summary>
        public string FullFileName
        {
            get
            {
                // With the default prefix and a LinkedId of 42, this gives DataTransfert_42.log
                // inside DirectoryName.
                return Path.Combine(DirectoryName, string.Format(CultureInfo.InvariantCulture, "{0}_{1}.log", PrefixeFileName, LinkedId.ToString()));
            }
        }

        /// <summary>
        /// Ecrit dans le fichier un message texte
        /// </summary>
        private void TryWriteToFile(string message)
        {
            // Any failure while opening or writing is caught and dropped, so logging never raises
            // an exception back to the notifier.
            try
            {
                // Append mode creates the file if it is absent and starts writing at its end; the
                // stream is released again after this single message.
                _fileStream = new FileStream(FullFileName, FileMode.Append);
                using (_fileStream)
                using (_streamWriter = new StreamWriter(_fileStream))
                {
                    _streamWriter.WriteLine(message);
                }
            }
            catch
            {
            }
        }

        public override void OnError(Exception exception, TNotification value)
        {
            // The base handler runs first. The file entry then holds the value if it is present,
            // followed by the exception message and stack trace.
            base.OnError(exception, value);
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendLine(GetMessageHeader("Exception"));
            if (value != null)
            {
                stringBuilder.AppendLine(value.ToString());
            }
            stringBuilder.AppendLine(exception.Message);
            stringBuilder.Append(exception.StackTrace);
            TryWriteToFile(stringBuilder.ToString());
        }

        public override void OnError(BusinessResult businessResult)
        {
            base.OnError(businessResult);
            var stringBuilder = new System.Text.StringBuilder();
            stringBuilder.AppendLine(GetMessageHeader("BusinessResult"));
            // When the result is null, only the header line is written.
            if (businessResult != null)
            {
                stringBuilder.AppendLine(businessResult.GetAllViolationMessages());
            }
            TryWriteToFile(stringBuilder.ToString());
        }

        public override void OnNext(TNotification value)
        {
            // A null value produces no entry at all.
            if (value != null)
            {
                TryWriteToFile(GetMessageHeader("Information") + value.ToString());
            }
        }

        public override void OnProgress(int percentage, EtatTraitement etat, string detail)
        {
            var message = string.Empty;
            message += "Etat : " + EnumHelper.GetResourceString(etat);
            if (!string.IsNullOrEmpty(detail))
            {
                message += " - Detail : " + detail;
            }
            // For 50 percent with detail "copie", the text after the header reads "Etat :
            // <resource text> - Detail : copie - 50% ".
            TryWriteToFile(GetMessageHeader("Progression") + message + " - " + string.Format(CultureInfo.InvariantCulture, "{0}% ", percentage));
        }

        public ReportToFileService()
        {
            // The default folder is the one containing the executing assembly, with a trailing
            // backslash added.
            DirectoryName = string.Format(CultureInfo.InvariantCulture, @"{0}\", Directory.GetParent(System.Reflection.Assembly.GetExecutingAssembly().Location).FullName);
            PrefixeFileName = "DataTransfert";
        }

        protected virtual void Dispose(bool dispose)
        {
            if (dispose)
            {
                // These fields hold only the stream and writer left from the most recent write.
                if (_fileStream != null)
                {
                    _fileStream.Close();
                }
                if (_streamWriter != null)
                {
                    _streamWriter.Close();
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
