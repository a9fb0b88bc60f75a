using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Fournisseur de la réception dans le dossier comptable des écritures exportées par CynebexFact.
    /// </summary>
    public interface IFournisseurCynebexFactReceptionEcritures : IFournisseurCynebexFactRecuperationIdEntreprise
    {
        /// <summary>
        /// Obtient les paramètres de l'export CynebexFact.
        /// </summary>
        /// <returns>Les paramètres de l'export</returns>
        BusinessResult<ParametresExportCynebexFact> ObtenirParametresExportCynebexFact();

        /// <summary>
        /// Obtient la description de l'export disponible pour le dossier.
        /// </summary>
        /// <param name="idDossierCompta">Identifiant du dossier comptable</param>
        /// <param name="parametresExport">Paramètres de l'export</param>
        /// <returns>La description de l'export disponible</returns>
        BusinessResult<DescriptionExportCynebexFact> ObtenirDescriptionExportDisponibleCynebexFact(Guid idDossierCompta, ParametresExportCynebexFact parametresExport);

        /// <summary>
        /// Fait confirmer l'intégration de l'export.
        /// </summary>
        /// <param name="descriptionExportCynebexFact">Description de l'export</param>
        /// <returns>Le résultat de la confirmation</returns>
        BusinessResult ConfirmerIntegrationExportCynebexFact(DescriptionExportCynebexFact descriptionExportCynebexFact);

        /// <summary>
        /// Intègre l'export dans le dossier comptable.
        /// </summary>
        /// <param name="idDossierCompta">Identifiant du dossier comptable</param>
        /// <param name="idExportCynebexFact">Identifiant de l'export</param>
        /// <returns>L'identifiant du rapport de traitement</returns>
        BusinessResult<Guid> IntegrerExportCynebexFact(Guid idDossierCompta, string idExportCynebexFact);

        /// <summary>
        /// Affiche le rapport de traitement de l'intégration.
        /// </summary>
        /// <param name="idRapport">Identifiant du rapport</param>
        /// <returns>Le résultat de l'affichage</returns>
        BusinessResult AfficherRapportTraitement(Guid idRapport);
    }
}
