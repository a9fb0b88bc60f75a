using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Streaming contract for worksheets; each operation takes a single message, as WCF streaming
    /// requires.
    /// </summary>
    [ServiceContract(Name = "IParamFeuilTrvStreamingService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.Administrations.Revisions")]
    [StandardFaults]
    public interface IParamFeuilTrvStreamingService : IServiceBase
    {
        [OperationContract]
        StreamResponse ChargerVersionFeuilTrvDepuisIdFonctionnel(ParamFeuilTrvStreamingParametre parametre);

        [OperationContract]
        StreamResponse DupliquerFeuilleTravail(ParamFeuilTrvStreamingParametre parametre);

        /// <summary>
        /// Méthode de chargement de feuille de travail contenue dans un fichier ttd (chargement de la représentation json d'une feuille de travail à partir d'un stream)
        /// </summary>
        /// <param name="parametre">Paramètre avec le stream (le stream contient le fichier ttd à lire)</param>
        /// <returns>StreamResponse</returns>
        [OperationContract]
        StreamResponse ChargerFeuilTrvVersionTableur(ParamFeuilTrvStreamingParametre parametre);

        /// <summary>
        /// Méthode de chargement de l'entête et pied de page d'un classeur d'une feuille de travail
        /// </summary>
        /// <param name="parametre">Paramètre contenant les informations nécessaire à l'affichage de l'entête et pied de page</param>
        /// <returns>La réponse contenant les deux paramètres : La grille pour l'entête et la grille pour le pied du page</returns>
        [OperationContract]
        StreamResponse ChargerEnteteEtPiedPageImpressionClasseur(EntetePiedPageParameterStreaming parametre);

        /// <summary>
        /// Adds a spreadsheet from the streamed content.
        /// </summary>
        [OperationContract]
        ResponseBase AjouterTableur(StreamParameters parametre);

        /// <summary>
        /// Saves the workbook together with its dictionaries from a single stream.
        /// </summary>
        [OperationContract]
        ResponseBase EnregistrerClasseurAvecDicos(StreamParameters parametre);

        /// <summary>
        /// Saves a worksheet and its activation state from a single stream.
        /// </summary>
        [OperationContract]
        ResponseBase EnregistrerFeuilTrvAvecActivation(StreamParameters paramStream);
    }
}
