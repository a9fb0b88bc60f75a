/*
 * Uploads a local file to the signed-in user's OneDrive through Microsoft Graph and hands back the
 * uploaded file's web address inside a BusinessResult. ExportToOneDrive first asks
 * AzureAuthenticationHelper for a bearer token with the file scopes and stops if that fails. It
 * then sends the whole file in one PUT to the path-addressed content endpoint and reads webUrl
 * from the JSON reply. Non-success status codes and HttpRequestException become errors on the
 * returned result rather than thrown exceptions.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Newtonsoft.Json.Linq;

namespace Lanlavik.MicrosoftAzure
{
    /// <summary>
    /// Appels à Microsoft Graph pour le compte de l'utilisateur connecté par
    /// <see cref="AzureAuthenticationHelper"/>.
    /// </summary>
    public static class MsGraphHelper
    {
        /// <summary>
        /// The escaped path goes between "root:/" and ":/content", which is Graph's addressing of a
        /// drive item by path.
        /// </summary>
        private const string DriveRootUrl = "https://graph.microsoft.com/v1.0/me/drive/root:/";

        private static readonly string[] FilesScopes = { "User.Read", "Files.Read.All", "Files.ReadWrite.All" };

        /// <summary>
        /// Dépose le fichier local <paramref name="localFilePath"/> dans le OneDrive de l'utilisateur,
        /// au chemin <paramref name="onlineFilePath"/> (remplacé s'il existe). La valeur rendue est
        /// l'adresse web du fichier déposé.
        /// </summary>
        public static BusinessResult<string> ExportToOneDrive(string localFilePath, string onlineFilePath)
        {
            Requires.NotNullOrEmpty(localFilePath, "localFilePath");
            Requires.NotNullOrEmpty(onlineFilePath, "onlineFilePath");

            var result = new BusinessResult<string>();

            BusinessResult<string> token = AzureAuthenticationHelper.GetToken(FilesScopes);
            // Merging before the check means that when no token is obtained, its errors still
            // reach the caller through result.
            result.Merge(token);
            if (!token.IsSuccess)
            {
                return result;
            }

            // Backslashes become slashes and empty segments are dropped, so leading, trailing or
            // doubled separators vanish. Each segment is escaped on its own so the slashes stay
            // separators. For example, "\Reports\Q1 data\sum.xlsx" gives
            // "Reports/Q1%20data/sum.xlsx".
            string onlinePath = string.Join("/", onlineFilePath.Replace('\\', '/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Select(Uri.EscapeDataString));

            try
            {
                using (var client = new HttpClient())
                using (var content = new ByteArrayContent(File.ReadAllBytes(localFilePath)))
                {
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token.Value);
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");

                    // The asynchronous PUT is waited on synchronously, so this call blocks the
                    // calling thread until Graph answers.
                    using (HttpResponseMessage response = client.PutAsync(DriveRootUrl + onlinePath + ":/content", content).GetAwaiter().GetResult())
                    {
                        // The body is read before the status check so that the failure text can
                        // include Graph's own error reply.
                        string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                        if (!response.IsSuccessStatusCode)
                        {
                            result.AddError(BusinessErrorKinds.AzureAuthentificationHelperErrors.AuthenticationConnectionError, ResourceTypes.Framework, "//" + (int)response.StatusCode + " " + response.ReasonPhrase + " " + body);
                            return result;
                        }
                        // If the reply has no webUrl, Value is set to null and no error is added.
                        result.Value = (string)JObject.Parse(body)["webUrl"];
                    }
                }
            }
            catch (HttpRequestException ex)
            {
                result.AddError(BusinessErrorKinds.AzureAuthentificationHelperErrors.AuthenticationConnectionError, ResourceTypes.Framework, "//" + ex.Message);
            }

            return result;
        }
    }
}
