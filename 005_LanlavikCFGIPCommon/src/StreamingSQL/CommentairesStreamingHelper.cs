using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.Common.StreamingSQL
{
    /// <summary>
    /// Helper pour l'écriture de la réponse de la requête récupération des valeurs de commentaires.
    /// </summary>
    public static class CommentairesStreamingHelper
    {
        /// <summary>
        /// Ecriture dans le flux de sortie.
        /// </summary>
        /// <param name="reponse">La réponse à écrire dans le flux.</param>
        /// <param name="stream">Le flux dans lequel écrire.</param>
        public static void EcrireReponse(CommentairesResponse reponse, Stream stream)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(CommentairesResponse));
            serializer.WriteObject(stream, reponse);
        }

        /// <summary>
        /// Ecriture dans le flux de sortie.
        /// </summary>
        /// <param name="reponse">La réponse à écrire dans le flux.</param>
        /// <param name="stream">Le flux dans lequel écrire.</param>
        public static void EcrireReponse(Dictionary<System.Guid, CommentairesResponse> reponse, Stream stream)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<System.Guid, CommentairesResponse>));
            serializer.WriteObject(stream, reponse);
        }

        /// <summary>
        /// Lecture du flux entrant.
        /// </summary>
        /// <param name="stream">Le flux dans lequel écrire.</param>
        /// <returns>La réponse qui a été lue dans le flux.</returns>
        public static CommentairesResponse LireReponse(Stream stream)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(CommentairesResponse));
            return (CommentairesResponse)serializer.ReadObject(stream);
        }

        /// <summary>
        /// Lecture du flux entrant.
        /// </summary>
        /// <param name="stream">Le flux dans lequel écrire.</param>
        /// <returns>La réponse qui a été lue dans le flux.</returns>
        public static Dictionary<System.Guid, CommentairesResponse> LireReponseListe(Stream stream)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(Dictionary<System.Guid, CommentairesResponse>));
            return (Dictionary<System.Guid, CommentairesResponse>)serializer.ReadObject(stream);
        }
    }
}
