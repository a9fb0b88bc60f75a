using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1;
using Lanlavik.Data;
using System;
using System.Threading.Tasks;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    /// <summary>
    /// The ids returned here are nullable, so callers must handle a successful result that holds no
    /// id.
    /// </summary>
    public interface IConnecteurReferentielWeb
    {

        /// <summary>
        /// Récupération de l'id dosssier via PFI.
        /// PFI retourne l'id dossier qui correspond au compte lanlavikMyAccount une fois l'authentification
        /// fait via le jwt.
        /// </summary>
        Task<BusinessResult<Guid?>> ObtenirAccountingFileId(int domaineId, string codeDossier);

        /// <summary>
        /// Envoi du contenu du référentiel des immobilisations.
        ///
        /// Le contenu du référentiel est de type string et sera
        /// désérializé côté serveur afin de créer un objet RéférentielImmobilisationRequest
        /// via JsonHelper.
        /// </summary>
        Task<BusinessResult> MigrerReferentielImmobilisation(string contentReferentiel, bool miseAjour, Guid dossierId,
            Func<Guid, Guid, BusinessResult> onMajRelationDossierLocalEtCloud);

        
        /// <summary>
        /// The period is found by its exact start and end dates.
        /// </summary>
        Task<BusinessResult<Guid?>> ObtenirAccountingPeriodId(DateTime dateDebutExercice, DateTime dateFinExercice);

        /// <summary>
        /// Sets a deletion date on the accounting file.
        /// </summary>
        Task<BusinessResult> DefinirDateSuppressionDossier(Guid accountingFileId);
        Task<BusinessResult> AjouterCompteEtLienExerciceActif(string numeroCompte, string libelleCompte);
        Task<BusinessResult> MettreAJourDatesExercice(Guid accountingPeriodId, DateTime dateDebut, DateTime dateFin);
        Task<BusinessResult> RetaillerComptes(int tailleCompte);
        /// <summary>
        /// Identifies the exercise by its dates, while MettreAJourDatesExercice takes an accounting
        /// period id.
        /// </summary>
        Task<BusinessResult> SupprimerExercice(DateTime dateDebut, DateTime dateFin);
    }
}
