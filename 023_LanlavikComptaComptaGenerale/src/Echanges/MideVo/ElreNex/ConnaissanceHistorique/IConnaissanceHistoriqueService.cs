using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    /// <summary>
    /// Contrat du service de connaissance historique pour ElreNex
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IConnaissanceHistoriqueService : IServiceBase
    {
        /// <summary>
        /// complément le paramêtre de publication par l'état de publication de l'historique et les préférences ElreNex
        /// </summary>
        /// <param name="parametres">parametres à utiliser pour la publication</param>
        /// <returns>Un objet métier contenant la répartition des dossiers et des états de publications</returns>
        [OperationContract]
        BusinessResult<string> CompleterParametrageAvecEtatPublicationEtPreference(ElreNexPublicationParamConnaissanceHistorique parametres);

        /// <summary>
        /// Service métier pour faire le traitement en fonction de l'état de publication
        /// </summary>
        /// <param name="parametres">parametres à utiliser pour la publication</param>
        /// <returns>Un objet métier contenant un état de synchronisation et la cause de l'erreur éventuelle</returns>
        [OperationContract]
        BusinessResult<(Enumerations.EtatSynchroHistoriqueVersAmi etat, string causeErreur)> TraiterPublicationSelonEtat(ElreNexPublicationParamConnaissanceHistorique parametres);

        /// <summary>
        /// méthode extraisant les données des connaissances à publier
        /// </summary>
        /// <param name="dossierId">id du dossier à publier</param>
        /// <returns>Un objet métier contenant la liste des connaissances à publier</returns>
        [OperationContract]
        BusinessResult<EnvoyerConnaissanceDto> ExtraireDonnees(Guid dossierId);

        /// <summary>
        /// méthode d'envoi des connaissances primaires et secondaires
        /// </summary>
        /// <param name="envoyerConnaissanceDto">object contenant les connaissances à envoyés</param>
        /// <returns>Un objet métier contenant les message d'envoi des connaissances</returns>
        [OperationContract]
        BusinessResult<string> Envoyer(EnvoyerConnaissanceDto envoyerConnaissanceDto);
    }
}
