using Lanlavik.Data;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

using Lanlavik.Net;
using Lanlavik.Resilience;
using Polly;
using Polly.Timeout;

namespace Lanlavik.Progiciel.DashBoard
{
    /// <summary>
    /// Classe de base d'action liée à un message contenant en plus des informations pour le téléchargement d'un fichier.
    /// </summary>
    public abstract class DownloadFileUIDashBoardActionBase : UIDashBoardActionBase
    {
        /// <summary>
        /// Methode après le téléchargement d'une pièce jointe
        /// d'un message du Dashboard
        /// </summary>
        /// <param name="filePath">ficher pièce jointe</param>
        /// <returns>s'il y a eu des erreurs</returns>
        protected abstract BusinessResult AfterDownloadSuccess(string filePath);

        /// <summary>
        /// Vérifie si le fichier existe, indique s'il il existe un message du Dashboard, et propose de le télécharger.
        /// </summary>
        /// <param name="uri">adress du fichier</param>
        /// <returns>BusinessResult indiquant s'il y a eu une erreur</returns>
        protected BusinessResult DownloadFileAndDoAction(Uri uri)
        {
            BusinessResult businessResult = new BusinessResult();

            if (uri == null)
            {
                // message d'erreur
                businessResult.AddError(BusinessErrorKinds.DashBoard.AttachedFileAdressEmptyError,
                                      "DashBoard.Common.DownloadFileImpossibleNoAdress",
                                      string.Empty);
                return businessResult;
            }

            string fileName;
            try
            {
                fileName = ResiliencePolicy.WebAccessBreakerPolicy.Execute(() => GetFileNameFromHttpResponse(uri));
            }
            catch (Exception e) when (e is TimeoutRejectedException || e is Polly.CircuitBreaker.BrokenCircuitException || e is WebException)
            {
                Diagnostics.Trace.Write(e);

                businessResult.AddError(BusinessErrorKinds.DashBoard.AttachedFileAdressIncorrectError,
                                      "DashBoard.Common.DownloadFileImpossibleNoConnection",
                                      uri.ToString());

                return businessResult;
            }
            if (string.IsNullOrEmpty(fileName))
            {
                businessResult.AddError(BusinessErrorKinds.DashBoard.AttachedFileAdressIncorrectError,
                                     "DashBoard.Common.DownloadFileImpossibleNoFileName",
                                      uri.ToString());
                return businessResult;
            }

            var filePath = Path.Combine(Path.GetTempPath(), fileName);

            var file = new HttpFileDownloader();

            // pour l'instant mode attendre
            file.DownloadFile(uri, filePath, WaitOptions.None, FrameworkResources.Instance.GetString(@"DashBoard.Common.TitleDownloadAttachedFile"), FrameworkResources.Instance.GetString(@"DashBoard.Common.DonwloadingFile"));

            BusinessResult brAction = new BusinessResult();

            if (file.DownloadSucces == true)
            {
                brAction.Merge(AfterDownloadSuccess(filePath));
            }
            else if(file.DownloadCanceled==true)
            {
                brAction.Merge(AfterDownloadCanceled());
                }
            else if (file.DownloadException != null)
            {
                brAction.Merge(AfterDownloadError(file.DownloadException));
                Diagnostics.Trace.Write(file.DownloadException);
            }

            businessResult.Merge(brAction);

            return businessResult;
        }
        /// <summary>
        /// Retourne le nom du fichier téléchargé à partir de l'URI.
        /// </summary>
        /// <param name="uri"></param>
        /// <returns>le nom du fhichier</returns>
        private static string GetFileNameFromHttpResponse(Uri uri)
        {
            string fileName = string.Empty;
            var request = WebRequest.Create(uri);
            var response = request.GetResponse();
            try
            {
                var cdHeader = response.Headers.Get("Content-Disposition");
                if (cdHeader != null && cdHeader.Contains("filename="))
                {
                    fileName = Regex.Match(cdHeader, @"filename=(.*)").Groups[1].ToString();
                    if (fileName.Contains(";"))
                    {
                        fileName = fileName.Split(';')[0];
                    }

                    fileName = Path.GetFileName(fileName.Trim().Trim('"'));
                }

                if (string.IsNullOrEmpty(fileName) && response.ResponseUri != null && !string.IsNullOrEmpty(response.ResponseUri.OriginalString))
                {
                    fileName = Path.GetFileName(response.ResponseUri.LocalPath);
                }
            }
            finally
            {
                response.Close();
            }

            if (string.IsNullOrEmpty(fileName) && !string.IsNullOrEmpty(uri.LocalPath))
            {
                try
                {
                    fileName = Path.GetFileName(uri.LocalPath);
                }
                catch (ArgumentException)
                {

                }
            }

            return fileName;
        }

        /// <summary>
        /// Méthode déclenchée si le téléchargement n'a pas abouti.
        /// </summary>
        /// <param name="e">exception levée lors du téléchargement</param>
        /// <returns>BusinessResult contenant le résultat de cette action. 
        /// Success si l'action s'est bien passée Fail sinon</returns>
        protected virtual BusinessResult AfterDownloadError(Exception e)
        {
            BusinessResult businessResult = new BusinessResult();

            businessResult.AddError(BusinessErrorKinds.DashBoard.AttachedFileDownloadFailedError, "DashBoard.Common.DonwloadFailed", e.Message);

            return businessResult;
        }

        /// <summary>
        /// Méthode déclenchée si le téléchargement a été annulé par l'utilisateur.
        /// </summary>
        /// <returns>BusinessResult contenant le résultat de cette action. 
        /// Success si l'action s'est bien passée Fail sinon</returns>
        protected virtual BusinessResult AfterDownloadCanceled()
        {
            BusinessResult businessResult = new BusinessResult();

            businessResult.AddError(BusinessErrorKinds.DashBoard.AttachedFileDownloadCanceledError, "");

            return businessResult;
        }
    }
}
