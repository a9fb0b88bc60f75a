using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.Serialization.Json;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex
{
    public static class WebsserviceRESTJsonHelper
    {
        /// <summary>
        /// Lance une requête GET sur un web service REST et lit l'objet retourné au format Json.
        /// </summary>
        /// <remarks>
        /// Annoter la classe passée en paramètre avec les attributs <see cref="DataContractAttribute"/> et <see cref="DataMemberAttribute"/>
        /// afin de paramétrer la sérialisation.
        /// </remarks>
        /// <typeparam name="TSortie">Type de la classe retournée.</typeparam>
        /// <param name="requestUrl">Requête URL.</param>
        /// <param name="erreurWebservice">Erreur Si La requestion Entrante. </param>
        /// <returns>Résultat de l'opération, avec l'objet lu si la requête a réussi.</returns>
        public static BusinessResult<TSortie> LancerRequeteGET<TSortie, TError>(string requestUrl, Dictionary<string, string> headers, out TError erreurWebservice)
            where TSortie : class 
            where TError : class
        {
            erreurWebservice = null;
            var br = new BusinessResult<TSortie>();
            try
            {
                HttpWebRequest request = PreparerRequete(requestUrl, headers);
                request.Method = "GET";

                var result = LancerRequete<TSortie, TError>(request, out erreurWebservice);
                br.Merge(result);

                if (br.IsSuccess)
                {
                    br.Value = result.Value;
                }
            }
            catch (Exception ex)
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }

            return br;
        }

        /// <summary>
        /// Lance une requête POST sur un web service REST et lit l'objet retourné au format Json.
        /// </summary>
        /// <remarks>
        /// Annoter la classe passée en paramètre avec les attributs <see cref="DataContractAttribute"/> et <see cref="DataMemberAttribute"/>
        /// afin de paramétrer la sérialisation.
        /// </remarks>
        /// <typeparam name="TEntree">Type de la classe d'entrée à sérialiser.</typeparam>
        /// <typeparam name="TSortie">Type de la classe retournée.</typeparam>
        /// <param name="requestUrl">Requête URL.</param>
        /// <param name="requeteEntree">Liaison en cours d'ajout ou existante.</param>
        /// <returns>Résultat de l'opération, avec l'objet lu si la requête a réussi.</returns>
        public static BusinessResult<TSortie> LancerRequetePOST<TEntree, TSortie, TError>(string requestUrl, Dictionary<string, string> headers, TEntree requeteEntree, out TError erreurWebservice)
            where TEntree : class
            where TSortie : class
            where TError : class
        {
            var br = new BusinessResult<TSortie>();
            erreurWebservice = null;
            try
            {
                HttpWebRequest request = PreparerRequete(requestUrl, headers);
                request.Method = "POST";

                DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(TEntree));
                serializer.WriteObject(request.GetRequestStream(), requeteEntree);

                var result = LancerRequete<TSortie, TError>(request, out erreurWebservice);
                br.Merge(result);

                if (br.IsSuccess)
                {
                    br.Value = result.Value;
                }
            }
            catch (Exception ex)
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }

            return br;
        }

        /// <summary>
        /// Lance une requête POST sur un web service REST et lit l'objet retourné au format Json.
        /// </summary>
        /// <remarks>
        /// Annoter la classe passée en paramètre avec les attributs <see cref="DataContractAttribute"/> et <see cref="DataMemberAttribute"/>
        /// afin de paramétrer la sérialisation.
        /// </remarks>
        /// <typeparam name="TEntree">Type de la classe d'entrée à sérialiser.</typeparam>
        /// <typeparam name="TSortie">Type de la classe retournée.</typeparam>
        /// <param name="requestUrl">Requête URL.</param>
        /// <param name="requeteEntree">Liaison en cours d'ajout ou existante.</param>
        /// <param name="erreurWebservice">Erreur utilisateur lancée par le WS.</param>
        /// <returns>Résultat de l'opération, avec l'objet lu si la requête a réussi.</returns>
        public static BusinessResult LancerRequetePOST<TError>(string requestUrl, Dictionary<string, string> headers, out TError erreurWebservice)
            where TError : class
        {
            var br = new BusinessResult();
            erreurWebservice = null;
            try
            {
                HttpWebRequest request = PreparerRequete(requestUrl, headers);
                request.Method = "POST";

                var result = LancerRequeteNoResponse<TError>(request, out erreurWebservice);
                br.Merge(result);
            }
            catch (Exception ex)
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }

            return br;
        }
        /// <summary>
        /// Prépare la requête.
        /// </summary>
        /// <param name="requestUrl">Requête URL.</param>
        /// <returns>Requête Web.</returns>
        public static HttpWebRequest PreparerRequete(string requestUrl, Dictionary<string, string> headers)
        {
            HttpWebRequest request = WebRequest.Create(new Uri(requestUrl)) as HttpWebRequest;
            request.ContentType = "application/json";
            request.Accept = "application/vnd.status+json; version=1";

            foreach (var item in headers)
            {
                request.Headers.Add(item.Key, item.Value);
            }

            return request;
        }

        private static BusinessResult<TSortie> LancerRequete<TSortie, TError>(HttpWebRequest request, out TError erreurWebservice)
            where TSortie : class
            where TError : class
        {
            var br = new BusinessResult<TSortie>();
            erreurWebservice = null;
            try
            {
                using (var HttpWebResponse = request.GetResponse() as HttpWebResponse)
                {
                    if (HttpWebResponse.StatusCode != HttpStatusCode.OK)
                    {
                        br.AddError(COBusinessErrorKinds.ErreurInattendue, $"Server error (HTTP {HttpWebResponse.StatusCode}: {HttpWebResponse.StatusDescription}).");
                    }
                    else
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(TSortie));

                        var obj = serializer.ReadObject(HttpWebResponse.GetResponseStream());
                        TSortie objDwh = obj as TSortie;

                        br.Value = objDwh;
                    }
                }
            }
            catch (WebException webEx)
            {
                if (webEx.Response != null)
                {
                    using (System.IO.Stream stream = webEx.Response.GetResponseStream())
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(TError));

                        var obj = serializer.ReadObject(stream);
                        erreurWebservice = obj as TError;
                    }
                }
                else
                    br.AddError(COBusinessErrorKinds.ErreurInattendue, webEx.Message);
            }
            return br;
        }

        private static BusinessResult LancerRequeteNoResponse<TError>(HttpWebRequest request, out TError erreurWebservice)
            where TError : class
        {
            var br = new BusinessResult();
            erreurWebservice = null;
            try
            {
                using (var HttpWebResponse = request.GetResponse() as HttpWebResponse)
                {
                    if (HttpWebResponse.StatusCode != HttpStatusCode.OK && HttpWebResponse.StatusCode != HttpStatusCode.NoContent)
                    {
                        br.AddError(COBusinessErrorKinds.ErreurInattendue, $"Server error (HTTP {HttpWebResponse.StatusCode}: {HttpWebResponse.StatusDescription}).");
                    }
                }
            }
            catch (WebException webEx)
            {
                if (webEx.Response != null)
                {
                    using (System.IO.Stream stream = webEx.Response.GetResponseStream())
                    {
                        DataContractJsonSerializer serializer = new DataContractJsonSerializer(typeof(TError));

                        var obj = serializer.ReadObject(stream);
                        erreurWebservice = obj as TError;
                    }
                }
                else
                    br.AddError(COBusinessErrorKinds.ErreurInattendue, webEx.Message);
            }
            return br;
        }
    }
}
