using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>Classe définissant les opérations de service utilisées dans le cadre du paramétrages des Feuilles de travail</summary>
    [System.ServiceModel.ServiceContract(Name = "IParamFeuilTrvStreamingService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IParamFeuilTrvStreamingServiceDynamic_ForWCF
    {
        #region Service

        /// <summary>
        /// serivice de récupération de la feuille de travail en version de production avec son dossier associé depuis l'idFonctionnel
        /// </summary>
        /// <param name="parametre">paramètre de streaming</param>
        /// <returns>Réponse de streaming</returns>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerVersionFeuilTrvDepuisIdFonctionnel(ParamFeuilTrvStreamingParametre parametre);

        /// <summary>  
        /// Service de duplication de la feuille de travail provenant de streaming.
        /// </summary>
        /// <param name="parametre">Paramètre streaming</param>
        /// <returns>Service de duplication</returns>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse DupliquerFeuilleTravail(ParamFeuilTrvStreamingParametre parametre);

        /// <summary> 
        /// Réalise le chargement du classeur feuille de travail  
        /// </summary>
        /// <param name="parametre">Paramètre streaming</param>
        /// <returns>Service renvoyant le contenu du classeur.</returns>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerFeuilTrvVersionTableur(ParamFeuilTrvStreamingParametre parametre);

        /// <summary>
        /// Service permet de charger l'en tete et le pied de page d'un classeur depuis la base de donnée.
        /// </summary>
        /// <param name="parametre">StreamTableurNiveau</param>
        /// <returns>StreamResponse</returns>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.StreamResponse ChargerEnteteEtPiedPageImpressionClasseur(EntetePiedPageParameterStreaming parametre);

        /// <summary>
        /// Service d'ajout de tableur au classeur
        /// </summary>
        /// <param name="parametre">StreamTableurAjout</param>
        /// <returns>StreamResponse</returns>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase AjouterTableur(StreamParameters parametre);

        /// <summary>
        /// Service permettant de récupérer les dictionnaires du classeur à changer en fonction
        /// des tableurs pour :
        ///     - DossierTravailVersionTableur
        ///     - DossierTravailCommentaire
        /// Puis d'enregistrer le classeur en version de test
        /// </summary>
        /// <param name="parametre">StreamPageNiveau</param>
        /// <returns>StreamResponse</returns>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerClasseurAvecDicos(StreamParameters parametre);

        /// <summary>
        /// Service permettant d'enregistrer la feuille et activer celle-ci si besoin
        /// </summary>
        /// <param name="paramStream">paramStream</param>
        /// <returns>StreamResponse</returns>
        [System.ServiceModel.OperationContract]
        Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerFeuilTrvAvecActivation(StreamParameters paramStream);

        #endregion Service
    }
    
}
