using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Lanlavik.Resilience
{
    /// <summary>
    /// Téléchargement d'un fichier par HTTP sous une attente qui montre son avancement et que
    /// l'utilisateur peut annuler.
    /// </summary>
    public class HttpFileDownloader
    {
        private const int BufferSize = 81920;

        /// <summary>
        /// Indique si le dernier téléchargement a abouti.
        /// </summary>
        public bool DownloadSucces { get; private set; }

        /// <summary>
        /// Indique si le dernier téléchargement a été annulé par l'utilisateur.
        /// </summary>
        public bool DownloadCanceled { get; private set; }

        /// <summary>
        /// Exception qui a fait échouer le dernier téléchargement, null sinon.
        /// </summary>
        public Exception DownloadException { get; private set; }

        /// <summary>
        /// Télécharge <paramref name="uri"/> dans le fichier <paramref name="filePath"/>, sous une
        /// attente de titre <paramref name="title"/> et d'état <paramref name="status"/>. Un
        /// téléchargement annulé ou en échec ne laisse pas de fichier.
        /// </summary>
        public void DownloadFile(Uri uri, string filePath, WaitOptions options, string title, string status)
        {
            Requires.NotNull(uri, "uri");
            Requires.NotNullOrEmpty(filePath, "filePath");

            DownloadSucces = false;
            DownloadCanceled = false;
            DownloadException = null;

            int percent = 0;
            var wait = new Wait();
            wait.Start(options, 100, title, status);
            try
            {
                using (var cancellation = new CancellationTokenSource())
                {
                    // The download runs on the thread pool, so that the calling (UI) thread only
                    // follows its progress and the user's cancellation.
                    Task download = Task.Run(() => Download(uri, filePath, cancellation.Token, value => Interlocked.Exchange(ref percent, value)));
                    while (!download.Wait(100))
                    {
                        wait.Position = Volatile.Read(ref percent);
                        if (options == WaitOptions.Cancelable && !cancellation.IsCancellationRequested && wait.CheckCancel())
                        {
                            cancellation.Cancel();
                        }
                    }
                    DownloadSucces = true;
                }
            }
            catch (AggregateException ex)
            {
                Exception inner = ex.GetBaseException();
                if (inner is OperationCanceledException)
                {
                    DownloadCanceled = true;
                }
                else
                {
                    DownloadException = inner;
                }
                DeleteFile(filePath);
            }
            finally
            {
                wait.Stop();
            }
        }

        private static void Download(Uri uri, string filePath, CancellationToken cancellationToken, Action<int> reportPercent)
        {
            using (var client = new HttpClient())
            using (HttpResponseMessage response = client.GetAsync(uri, HttpCompletionOption.ResponseHeadersRead, cancellationToken).GetAwaiter().GetResult())
            {
                response.EnsureSuccessStatusCode();
                long? length = response.Content.Headers.ContentLength;

                using (Stream source = response.Content.ReadAsStreamAsync().GetAwaiter().GetResult())
                using (var target = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    var buffer = new byte[BufferSize];
                    long total = 0;
                    int read;
                    while ((read = source.ReadAsync(buffer, 0, buffer.Length, cancellationToken).GetAwaiter().GetResult()) > 0)
                    {
                        target.Write(buffer, 0, read);
                        total += read;
                        if (length.HasValue && length.Value > 0)
                        {
                            reportPercent((int)(total * 100 / length.Value));
                        }
                    }
                }
            }
        }

        private static void DeleteFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
