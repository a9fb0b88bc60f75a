using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Fournisseur des données nécessaires aux contrôles des échanges avec le collaboratif.
    /// </summary>
    public interface IFournisseurEchangesCollaboratif
    {
        /// <summary>
        /// Charge le dossier à partir de son identifiant.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le dossier</returns>
        BusinessResult<Dossier> ChargerDossierParId(Guid dossierId);

        /// <summary>
        /// Charge le paramétrage du collaboratif.
        /// </summary>
        /// <returns>Le paramétrage du collaboratif</returns>
        BusinessResult<ParamCollaboratif> ChargerParamCollaboratif();

        /// <summary>
        /// Teste l'accès à l'URL du collaboratif.
        /// </summary>
        /// <param name="url">URL à tester</param>
        /// <returns>Vrai si l'URL répond</returns>
        BusinessResult<bool> TesterUrl(string url);

        /// <summary>
        /// Charge le dossier client du collaboratif correspondant au dossier.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le dossier client du collaboratif</returns>
        DossierClientCollaboratif ChargerDossierCollaboratif(Guid dossierId);

        /// <summary>
        /// Donne la date de la dernière publication du dossier sur le collaboratif.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>La date de dernière publication, null si le dossier n'a jamais été publié</returns>
        BusinessResult<DateTime?> ObtenirDateDernierePublication(Guid dossierId);

        /// <summary>
        /// Indique si l'exercice est clos sur le collaboratif.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>Vrai si l'exercice est clos</returns>
        BusinessResult<bool> EstExcerciceClos(Guid dossierId, Guid exerciceId);
    }
}
