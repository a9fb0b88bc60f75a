namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire;
    using Lanlavik.CFGIP.General.Tiers;

    /// <summary>
    /// Interface de la librairie des services de l'identification des comptes bancaires en doublons
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDoublonCompteBancaireService : IServiceBase
    {
        /// <summary>
        /// Vérifier qu'il existe des doublons coordonnées bancaires.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <returns>True s'il existe des doublons coordonnées bancaires</returns>
        [OperationContract]
        BusinessResult<Boolean> ExisteDoublonsCoordBancaire(Guid dossierId);

        /// <summary>
        /// Charger le nombre de dossier collecté
        /// </summary>
        /// <param name="filtre">filtre de recherche des dossiers</param>
        /// <returns>Le nombre de dossier en doublon</returns>
        [OperationContract]
        BusinessResult<Int32> ChargerNombreDossierCompteBancaire(FiltreDossierCompteBancaire filtre);

        /// <summary>
        /// Charger la liste des dossiers paginées
        /// </summary>
        /// <param name="firstKey">identifiant du dossier courant</param>
        /// <param name="filtre">filtre de recherche des dossiers</param>
        /// <returns>La liste des dossiers paginées.</returns>
        [OperationContract]
        PaginatedBusinessResult<Nullable<Guid>, List<DossierCompteBancaire>> ChargerListeDossierCompteBancaireParPage(Nullable<Guid> firstKey,
                                                                                                                FiltreDossierCompteBancaire filtre);

        /// <summary>
        /// Fusionner les données d'un compte bancaire en doublon
        /// </summary>
        /// <param name="dossierId">Le dossier de travail</param>
        /// <param name="compteAFusionner">Le compte à fusionner</param>
        /// <param name="compteDestination">Le compte à enregistrer</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult FusionnerDonneesCompteBancaireCompta(Guid dossierId, CompteBancaire compteAFusionner, CompteBancaire compteDestination);

        /// <summary>
        /// Fusionner les données d'un compte bancaire en doublon dans CFGIP
        /// </summary>
        /// <param name="entrepriseId">L'identifiant de l'entreprise à traiter</param>
        /// <param name="compteAFusionner">Le compte à fusionner</param>
        /// <param name="compteDestination">Le compte de destination à enregistrer</param>
        /// <returns>BusinessResult</returns>
        [OperationContract]
        BusinessResult FusionnerDonneesCompteBancaireCFGIP(Guid entrepriseId, CompteBancaire compteAFusionner, CompteBancaire compteDestination);
    }
}
