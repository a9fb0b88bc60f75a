using System;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;

namespace Lanlavik.Compta.ComptaGenerale.Common.GEF
{
    /// <summary>
    /// Base provider of the values used to interpret document-storage path jokers. Subclasses fill
    /// _dossier, _entreprise, _exercice and _client by overriding the Charger methods; each Donner
    /// method loads lazily and checks what it needs, reporting problems through BusinessResult
    /// instead of throwing.
    /// </summary>
    public class FournisseurDonneesInterpreteurParamGedBase : IFournisseurDonneesInterpreteurParamGed
    {
        #region Attributs protégées

        /// <summary>
        /// Dossier en cours de traitement
        /// </summary>
        protected Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier _dossier;

        /// <summary>
        /// L'entreprise associée au dossier
        /// </summary>
        protected Entreprise _entreprise;

        /// <summary>
        /// L'exercice en cours de traitement
        /// </summary>
        protected Exercice _exercice;

        /// <summary>
        /// La fiche client associé à l'entreprise
        /// </summary>
        protected ClientV3 _client;

        /// <summary>
        /// Le niveau de contenu d'un dossier est au maximum
        /// </summary>
        protected readonly NiveauContenuDossier _niveauContenuDossier = DossierRules.NiveauContenuMaximum;
        #endregion

        #region Attribut privés

        // Identifiant du dossier
        protected readonly Guid _dossierId;

        /// <summary>
        /// Identifiant de l'exercice.
        /// </summary>
        protected readonly Guid _exerciceId;

        /// <summary>
        /// Le mode de fonctionnement de l'application.
        /// </summary>
        private readonly ModeFonctionnementApplication _modeFonctionnement;

        #endregion

        #region Constructeur

        /// <summary>
        /// Construit le fournisseur de données pour un dossier et un exercice.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="modeFonctionnement">Le mode de fonctionnement de l'application</param>
        public FournisseurDonneesInterpreteurParamGedBase(Guid dossierId, Guid exerciceId, ModeFonctionnementApplication modeFonctionnement)
        {
            // Both identifiers and the mode are checked once here, so every later load can rely on
            // them being set.
            if (GuidHelper.IsNullOrEmpty(dossierId))
            {
                throw new ArgumentNullException("dossierId");
            }

            if (GuidHelper.IsNullOrEmpty(exerciceId))
            {
                throw new ArgumentNullException("exerciceId");
            }

            // The enum default is refused, so a provider is never built without an explicit
            // operating mode.
            if (modeFonctionnement == default(ModeFonctionnementApplication))
            {
                throw new ArgumentException("modeFonctionnement");
            }

            _dossierId = dossierId;
            _exerciceId = exerciceId;
            _modeFonctionnement = modeFonctionnement;
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Only these two modes have client records; in other modes group and site stay empty
        /// without any error.
        /// </summary>
        private bool EstModeFonctionnementAvecGestionInterne()
        {
            return _modeFonctionnement == ModeFonctionnementApplication.SocieteDeGestion ||
                   _modeFonctionnement == ModeFonctionnementApplication.Prestataire;
        }

        /// <summary>
        /// Controler que le chargement du dossier soit un succès
        /// </summary>
        private BusinessResult ControlerChargementDossier()
        {
            BusinessResult result = new BusinessResult();

            // A loaded object whose Id is empty is treated the same as one that was not found at
            // all.
            if (_dossier == null || GuidHelper.IsNullOrEmpty(_dossier.Id))
            {
                result.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetStringByLanguage("Common.Ged.InterpreteurParamDocumentGed.DossierNonTrouve", CultureInfo.CurrentCulture, _dossierId));
            }

            return result;
        }

        /// <summary>
        /// Controler que le chargement de l'entreprise soit un succès
        /// </summary>
        private BusinessResult ControlerChargementEntreprise()
        {
            BusinessResult result = new BusinessResult();

            if (_entreprise == null || GuidHelper.IsNullOrEmpty(_entreprise.Id))
            {
                result.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetStringByLanguage("Common.Ged.InterpreteurParamDocumentGed.EntrepriseNonTrouvee", CultureInfo.CurrentCulture));
            }

            return result;
        }

        /// <summary>
        /// Controler que le chargement de l'exercice soit un succès
        /// </summary>
        private BusinessResult ControlerChargementExercice()
        {
            BusinessResult result = new BusinessResult();

            if (_exercice == null || GuidHelper.IsNullOrEmpty(_exercice.Id))
            {
                result.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetStringByLanguage("Common.Ged.InterpreteurParamDocumentGed.ExerciceNonTrouve", CultureInfo.CurrentCulture, _exerciceId));
            }

            return result;
        }

        /// <summary>
        /// Controler que la fiche client soit chargé
        /// </summary>
        private BusinessResult ControlerChargementClient()
        {
            BusinessResult result = new BusinessResult();

            if (_client == null || GuidHelper.IsNullOrEmpty(_client.Id))
            {
                result.AddError(COBusinessErrorKinds.DonneeIntrouvable, ApplicationResources.Instance.GetStringByLanguage("Common.Ged.InterpreteurParamDocumentGed.ClientNonTrouve", CultureInfo.CurrentCulture));
            }

            return result;
        }

        /// <summary>
        /// Initialiser les données du dossier
        /// </summary>
        private BusinessResult InitialiserDonneesDossier()
        {
            BusinessResult result = new BusinessResult();

            // Reloads when nothing is cached or when the cached dossier belongs to another id; the
            // check only runs if the overridden loader itself reported success.
            if (_dossier == null || !_dossierId.Equals(_dossier.Id))
            {
                result.Merge(ChargerDonneesDossier());
                if (result.IsSuccess)
                {
                    result.Merge(ControlerChargementDossier());
                }
            }

            return result;
        }

        /// <summary>
        /// Spécifique à chaque actions de la GED
        /// </summary>
        protected virtual BusinessResult ChargerDonneesDossier()
        {
            return new BusinessResult();
        }

        /// <summary>
        /// Initialiser les données de l'entreprise
        /// </summary>
        private BusinessResult InitialiserDonneesEntreprise()
        {
            BusinessResult result = new BusinessResult();

            // This reads _dossier.Id, so _dossier must already be set when _entreprise is not
            // null; if it is null, this line throws NullReferenceException.
            if (_entreprise == null || !_dossierId.Equals(_dossier.Id))
            {
                result.Merge(ChargerDonneesEntreprise());
                if (result.IsSuccess)
                {
                    result.Merge(ControlerChargementEntreprise());
                }
            }

            return result;
        }

        /// <summary>
        /// Spécifique à chaque actions de la GED
        /// </summary>
        protected virtual BusinessResult ChargerDonneesEntreprise()
        {
            return new BusinessResult();
        }

        /// <summary>
        /// Initialiser les données de l'exercice
        /// </summary>
        private BusinessResult InitialiserDonneesExercice()
        {
            BusinessResult result = new BusinessResult();

            // Reloads when nothing is cached or when the cached exercise belongs to another id.
            if (_exercice == null || !_exerciceId.Equals(_exercice.Id))
            {
                result.Merge(ChargerDonneesExercice());
                if (result.IsSuccess)
                {
                    result.Merge(ControlerChargementExercice());
                }
            }

            return result;
        }

        /// <summary>
        /// Spécifique à chaque actions de la GED
        /// </summary>
        protected virtual BusinessResult ChargerDonneesExercice()
        {
            return new BusinessResult();
        }

        /// <summary>
        /// Initialiser les données de la fiche client
        /// </summary>
        private BusinessResult InitialiserDonneesClient()
        {
            BusinessResult result = new BusinessResult();
            
            // La fiche client n'existe que si on est en mode SG/ Cabinet
            // On ne doit pas afficher d'erreur dans les autres modes
            if (EstModeFonctionnementAvecGestionInterne())
            {
                // Si on n'a pas le bon dossier dans le fixure alors on le recharge
                if (_client == null || !_dossierId.Equals(_dossier.Id))
                {
                    // Si l'entreprise n'a pas déjà été chargé, on la charge maintenant pour récupérer le bon numéro Siret
                    if (_entreprise == null)
                    {
                        // The enterprise is loaded first because the client lookup needs its Siret
                        // number; a failure here skips the client load.
                        result.Merge(InitialiserDonneesEntreprise());
                    }

                    if (result.IsSuccess)
                    {
                        // The client is only loaded and checked while no earlier step has failed,
                        // so the first error found is the one reported.
                        result.Merge(ChargerDonneesFicheClient());
                    }

                    if (result.IsSuccess)
                    {
                        result.Merge(ControlerChargementClient());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Spécifique à chaque actions de la GED
        /// </summary>
        protected virtual BusinessResult ChargerDonneesFicheClient()
        {
            return new BusinessResult();
        }

        #endregion

        #region Implémentation de IFournisseurDonneesInterpreteurParamGed

        /// <summary>
        /// Obtenir le code du dossier utilisé lors de l'interprétation de #C
        /// </summary>
        /// <returns>Code du dossier</returns>
        public BusinessResult<string> DonnerCodeDossier()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesDossier());
            if (result.IsSuccess)
            {
                result.Value = _dossier.Code;
            }

            return result;
        }

        /// <summary>
        /// Obtenir le libellé du dossier utilisé lors de l'interprétation de #L
        /// </summary>
        /// <returns>Libellé du dossier</returns>
        public BusinessResult<string> DonnerLibelleDossier()
        {
            BusinessResult<string> result = new BusinessResult<string>();
            result.Merge(InitialiserDonneesEntreprise());
            if (result.IsSuccess)
            {
                // A natural person is named by Nom, any other type by Denomination.
                if (_entreprise.Description.TypeEntreprise == TypeDenomination.Particulier)
                {
                    result.Value = _entreprise.Description.Nom;
                }
                else
                {
                    result.Value = _entreprise.Description.Denomination;
                }
            }
            return result;
        }

        /// <summary>
        /// Obtenir la forme juridique utilisé lors de l'interprétation de #J
        /// </summary>
        /// <returns>Catégorie juridique du dossier</returns>
        public BusinessResult<string> DonnerFormeJuridique()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesEntreprise());
            if (result.IsSuccess)
            {
                // The base DonnerCategorieJuridique returns an empty result, so unless a subclass
                // overrides it the value stays null and the form is left unset without an error.
                BusinessResult<CategorieJuridique> categorieJuridique = DonnerCategorieJuridique(_entreprise.Description.CategorieJuridique);
                result.Merge(categorieJuridique);

                if (result.IsSuccess)
                {
                    // A missing legal category is not an error; result.Value simply stays unset.
                    if (categorieJuridique.Value != null)
                    {
                        result.Value = categorieJuridique.Value.LibelleCourt;
                    }

                }
            }

            return result;
        }

        /// <summary>
        /// Permet d'obtenir la catégorie juridique de l'entreprise.
        /// </summary>
        /// <param name="codeInsee">Code Insee de l'entreprise.</param>
        /// <returns>Résultat métier.</returns>
        public virtual BusinessResult<CategorieJuridique> DonnerCategorieJuridique(string codeInsee)
        {
            return new BusinessResult<CategorieJuridique>();
        }

        /// <summary>
        /// Obtenir la catégorie de revenu
        /// </summary>
        public BusinessResult<string> DonnerCategorieRevenu()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesEntreprise());
            if (result.IsSuccess)
            {
                result.Value = _entreprise.Description.CategorieRevenu;
            }

            return result;
        }

        /// <summary>
        /// Obtenir la date de fin d'exercice (format AAAAMM) utilisé lors de l'interprétation de #YM
        /// </summary>
        public BusinessResult<string> DonnerDateFinExercice()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesExercice());
            if (result.IsSuccess)
            {
                // Format AAAAMM
                result.Value = _exercice.DtFin.ToString("yyyyMM", CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Obtenir le jour de fin d'exercice (format DD) utilisé lors de l'interprétation de #D
        /// </summary>
        public BusinessResult<string> DonnerJourFinExercice()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesExercice());
            if (result.IsSuccess)
            {
                // Format DD
                result.Value = _exercice.DtFin.ToString("dd", CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Obtenir le mois de fin d'exercice (format MM) utilisé lors de l'interprétation de #M
        /// </summary>
        public BusinessResult<string> DonnerMoisFinExercice()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesExercice());
            if (result.IsSuccess)
            {
                // Format MM
                result.Value = _exercice.DtFin.ToString("MM", CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Obtenir l'année de fin d'exercice (format AAAA) utilisé lors de l'interprétation de #Y
        /// </summary>
        public BusinessResult<string> DonnerAnneeFinExercice()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesExercice());
            if (result.IsSuccess)
            {
                // Format AAAA
                result.Value = _exercice.DtFin.ToString("yyyy", CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Obtenir le jour de début d'exercice (format DD) utilisé lors de l'interprétation de #E
        /// </summary>
        public BusinessResult<string> DonnerJourDebutExercice()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesExercice());
            if (result.IsSuccess)
            {
                // Format DD
                result.Value = _exercice.DtDeb.ToString("dd", CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Obtenir le mois de début d'exercice (format MM) utilisé lors de l'interprétation de #I
        /// </summary>
        public BusinessResult<string> DonnerMoisDebutExercice()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesExercice());
            if (result.IsSuccess)
            {
                // Format MM
                result.Value = _exercice.DtDeb.ToString("MM", CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Obtenir l'année de début d'exercice (format AAAA) utilisé lors de l'interprétation de #N
        /// </summary>
        public BusinessResult<string> DonnerAnneeDebutExercice()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesExercice());
            if (result.IsSuccess)
            {
                // Format AAAA
                result.Value = _exercice.DtDeb.ToString("yyyy", CultureInfo.CurrentCulture);
            }

            return result;
        }

        /// <summary>
        /// Obtenir le groupe utilisé lors de l'interprétation de #G
        /// </summary>
        /// <returns>Code groupe</returns>
        public BusinessResult<string> DonnerGroupe()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesClient());
            // _client stays null in modes without internal management, where no error is raised,
            // so it has to be checked here before use.
            if (result.IsSuccess && _client != null)
            {
                result.Value = _client.GroupeCode;
            }

            return result;
        }

        /// <summary>
        /// Obtenir le site utilisé lors de l'interprétation de #S
        /// </summary>
        /// <returns>Code site</returns>
        public BusinessResult<string> DonnerSite()
        {
            BusinessResult<string> result = new BusinessResult<string>();

            result.Merge(InitialiserDonneesClient());
            if (result.IsSuccess && _client != null)
            {
                result.Value = _client.SiteCode;
            }

            return result;
        }

        #endregion Implémentation de IFournisseurDonneesInterpreteurParamGed
    }
}
