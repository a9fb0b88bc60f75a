/*
 * Builds the fixed-asset referential that is sent to the web: the licence domain, then the current
 * Dossier, then its fiscal years, each with the accounts of one account range.
 * ChargerReferentielImmobilisationPourWeb drives the chain, and each step writes into the one
 * DomaineAccountingFile it is given. Every step merges its BusinessResult into the caller's
 * result, so a failure stops the following steps. RecupererJsonReferentielImmobilisation
 * serializes that object to JSON and saves it. The doitChargerEnCache flag picks, at every level,
 * between the local data providers and the remote services. DossierCourant keeps the last Dossier
 * that loaded.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Newtonsoft.Json;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.GestionEntreprises;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    /// <summary>
    /// Permet de migrer les données référentielles vers le jsonWeb
    /// </summary>
    public class MigrateurReferentielVersJson : IMigrateurReferentielVersJson
    {
                                                                                        #region PROPRIETES
        /// <summary>
        /// manager data
        /// </summary>
        private IReferentielDataManager ReferentielDataManager { get; set; }

        /// <summary>
        /// licence
        /// </summary>
        private InstalledLicence InstalledLicence { get; set; }

        /// <inheritdoc/>
        public Dossier DossierCourant { get; set; }
        #endregion PROPRIETES

        #region CONSTRUCTEURS
        /// <summary>
        /// constructeur
        /// </summary>
        public MigrateurReferentielVersJson()
        {
            // The default constructor uses the concrete data manager and the licence of the
            // current client context; the other constructor lets both be supplied from outside.
            ReferentielDataManager = new ReferentielDataManager();
            InstalledLicence = ClientContext.Current.InstalledLicence;
        }

        /// <summary>
        /// Constructeur pour les tests
        /// </summary>
        /// <param name="referentielDataManager"></param>
        /// <param name="installedLicence"></param>
        public MigrateurReferentielVersJson(IReferentielDataManager referentielDataManager, InstalledLicence installedLicence)
        {
            this.ReferentielDataManager = referentielDataManager;
            InstalledLicence = installedLicence;
        }
        #endregion CONSTRUCTEURS

        #region METHODES PUBLIQUES
        /// <inheritdoc/>
        public BusinessResult<string> RecupererJsonReferentielImmobilisation(Guid dossierId, bool doitChargerEnCache)
        {
            BusinessResult<string> brRetour = new BusinessResult<string>();
            BusinessResult<DomaineAccountingFile> brMigration = ChargerReferentielImmobilisationPourWeb(dossierId, doitChargerEnCache);
            brRetour.Merge(brMigration);

            // When building fails, or gives no domain, Value stays unset and nothing is saved;
            // MigrerReferentielImmobilisation then logs that the JSON is empty and sends nothing.
            if (brRetour.IsSuccess && brMigration.Value != null)
            {
                brRetour.Value = JsonConvert.SerializeObject(brMigration.Value);

                // The saved copy is written only after serialization succeeds, so it always
                // matches the string returned to the caller.
                MigrationVersWebHelper.SauvegarderJson(dossierId, brRetour.Value, "referentiel");
            }

            return brRetour;
        }
        /// <inheritdoc/>
        public BusinessResult<Dossier> ChargerDossierCourant(Guid dossierId)
        {
            // Always passes false, so this method reads through the remote Dossier service and
            // never through the local cache.
            return ReferentielDataManager.ChargerDossierCourant(dossierId, false);
        }
        /// <inheritdoc/>
        public BusinessResult<DomaineAccountingFile> ChargerReferentielImmobilisationPourWeb(Guid dossierId, bool doitChargerEnCache)
        {
            // The domain comes first because every later step hangs its data on it; without a
            // licence domain nothing else is loaded.
            BusinessResult<DomaineAccountingFile> brRetour = InitialiserDomaineReferentiel();
            
            if (brRetour.IsSuccess && brRetour.Value is not null)
            {

                BusinessResult<Dossier> brCharementDossierCourant = ReferentielDataManager.ChargerDossierCourant(dossierId, doitChargerEnCache);
                brRetour.Merge(brCharementDossierCourant);
                
                if (brRetour.IsSuccess && brCharementDossierCourant.Value != null)
                {
                    // This is only updated when the Dossier loads, so after a failed call it still
                    // holds the Dossier of an earlier call.
                    DossierCourant = brCharementDossierCourant.Value;

                    // charger referentiel du dossier
                    brRetour.Merge(ChargerDossierReferentiel(brCharementDossierCourant.Value, brRetour.Value));

                    //charger exercice et comptes du referentiel
                    if (brRetour.IsSuccess && brRetour.Value.Dossier != null)
                    {
                        brRetour.Merge(ChargerExerciceReferentiels(brCharementDossierCourant.Value, brRetour.Value, doitChargerEnCache));
                    }
                }
            }

            return brRetour;
        }
        #endregion METHODES PUBLIQUES

        #region METHODES PRIVEES
        /// <summary>
        /// Initialiser le referentiel immobilisation pour le web
        /// </summary>
        private BusinessResult<DomaineAccountingFile> InitialiserDomaineReferentiel()
        {
            BusinessResult<DomaineAccountingFile> brRetour = new BusinessResult<DomaineAccountingFile>();
            // Both the licence and its Domain must be present; either one missing gives an error
            // result with no value.
            if(InstalledLicence != null && InstalledLicence.Domain != null)
            {
                DomaineAccountingFile domaine = new DomaineAccountingFile
                {
                    DomaineId = InstalledLicence.Domain.Id,
                    NomDomaine = InstalledLicence.Domain.Name
                };
                
                brRetour.Value = domaine;
            }
            else
            {
                brRetour.AddError(0, "La license ou le domaine n'as pas été trouvé");
            }

            return brRetour;
        }

        /// <summary>
        /// charger dossier du referentiel
        /// </summary>
        /// <param name="dossier"></param>
        /// <param name="domaineReferentiel"></param>
        /// <returns></returns>
        private BusinessResult ChargerDossierReferentiel(Dossier dossier, DomaineAccountingFile domaineReferentiel)
        {

            BusinessResult brRetour = new BusinessResult();

            // These defaults go into the JSON when the matching data is missing: an empty label
            // and not subject to corporate tax.
            string libelleDossier = "";
            bool isSubjetToCorporateTax = false;

            // The label is only looked up when the Dossier is tied to a company with a non-empty
            // id; otherwise it stays empty.
            if (dossier.DossierEntreprise != null && !dossier.DossierEntreprise.EntrepriseId.IsNullOrEmpty())
            {
                // Chargement du libellé du dossier depuis le bandeau
                BusinessResult<Lanlavik.CFGIP.General.Tiers.Dossier> brChargementDossierTORTALIA = ReferentielDataManager.ChargerDossierCFGIP(dossier.DossierEntreprise.EntrepriseId);

                brRetour.Merge(brChargementDossierTORTALIA);

                // Any missing level in the chain from the loaded record down to
                // InformationsComptables keeps the empty label, and is not an error.
                if (brRetour.IsSuccess && brChargementDossierTORTALIA.Value?.Entreprise?.Description?.InformationsComptables != null)
                {
                    libelleDossier = brChargementDossierTORTALIA.Value.Entreprise.Description.InformationsComptables.LibelleDossierTortalia;
                }
            }

            // Runs whenever DossierEntreprise is set and the label lookup did not fail; it does
            // not check the company id again.
            if(brRetour.IsSuccess && dossier.DossierEntreprise != null)
            {
                // Chargement du dossier IS
                BusinessResult<DPEntreprise> brChargementDossierPermanentEntreprise = ReferentielDataManager.ChargerDPEntreprise(dossier.DossierEntreprise.EntrepriseId);
                brRetour.Merge(brChargementDossierPermanentEntreprise);
                if (brRetour.IsSuccess && brChargementDossierPermanentEntreprise.Value != null)
                {
                    // A null EstSoumisIS counts as not subject to the tax.
                    isSubjetToCorporateTax = brChargementDossierPermanentEntreprise.Value.EstSoumisIS ?? false;
                }
            }

            // The referential Dossier is attached only when both lookups succeeded. On failure,
            // the domain keeps no Dossier and the caller skips the fiscal years.
            if(brRetour.IsSuccess)
            {
                // creation du dossier referentiel
                DossierAccountingFile referentielDossier = new DossierAccountingFile()
                {
                    Code = dossier.Code.Trim(),
                    Libelle = libelleDossier,
                    Exercices = new System.Collections.Generic.List<ExerciceAccountingFile>(),
                    IsSubjectToCorporateTax = isSubjetToCorporateTax
                };
                domaineReferentiel.Dossier = referentielDossier;
            }

            return brRetour;
        }

        /// <summary>
        /// charger les exercices referentiels
        /// </summary>
        /// <param name="dossier"></param>
        /// <param name="domaineReferentiel"></param>
        /// <returns></returns>
        private BusinessResult ChargerExerciceReferentiels(Dossier dossier, DomaineAccountingFile domaineReferentiel, bool doitChargerEnCache)
        {
            BusinessResult brRetour = new BusinessResult();
            BusinessResult<List<Exercice>> brResultatCharger = new BusinessResult<List<Exercice>>();
            // With the cache flag the list comes from the data manager; without it, from the
            // fiscal-year service. Both are merged into a holder so the rest of the method handles
            // them the same way.
            if (doitChargerEnCache)
            {
                brResultatCharger.MergeAll(ReferentielDataManager.ChargerListeExercice(dossier.Id));
            }
            else
            {
                brResultatCharger.MergeAll(ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(dossier.Id));
            }
            brRetour.Merge(brResultatCharger);

            if (brRetour.IsSuccess && brResultatCharger.Value != null)
            {
                foreach (Exercice exo in brResultatCharger.Value)
                {
                    // Deleted fiscal years are left out. Once an error is recorded, the remaining
                    // years are skipped, but the loop still runs to its end.
                    if (brRetour.IsSuccess && exo.EtatExerciceId != EtatExercice.Supprime)
                    {
                        bool estExoDfaut = false;
                        // Only the year whose Id equals the Dossier's default entry year is
                        // flagged. If ExoDefaultSaisieId is null, no year is flagged.
                        if (dossier.ExoDefaultSaisieId.HasValue && Equals(dossier.ExoDefaultSaisieId.Value, exo.Id))
                        {
                            estExoDfaut = true;
                        }

                        // creation de l'exercice 
                        ExerciceAccountingFile exerciceReferentiel = new ExerciceAccountingFile()
                        {
                            DtDeb = exo.DtDeb,
                            DtFin = exo.DtFin,
                            EtatExo = exo.EtatExerciceId.GetNumericValue(),
                            EstExoDefaut = estExoDfaut,
                            Comptes = new List<CompteAccountingFile>()
                        };

                        // charger les comptes de l'exercice
                        BusinessResult<List<CompteAccountingFile>> brComptes = ChargerCompteReferentiels(dossier, exo, doitChargerEnCache);
                        brRetour.Merge(brComptes);
                        // If loading the accounts fails, this year is still added below with its
                        // empty account list, and the failed result stops the later years.
                        if(brRetour.IsSuccess && brComptes.Value != null) {
                            exerciceReferentiel.Comptes = brComptes.Value;
                        }
                        domaineReferentiel.Dossier.Exercices.Add(exerciceReferentiel);
                    }
                }

            }
            return brRetour;
        }

        /// <summary>
        /// charger les comptes d'un exercice
        /// </summary>
        /// <param name="dossier"></param>
        /// <param name="exercice"></param>
        /// <returns></returns>
        private BusinessResult<List<CompteAccountingFile>> ChargerCompteReferentiels(Dossier dossier, Exercice exercice, bool doitChargerEnCache)
        {
            BusinessResult<List<CompteAccountingFile>> brRetour = new BusinessResult<List<CompteAccountingFile>>();
            // Starting with an empty list means a caller gets an empty list, not null, when no
            // range is found or no account matches.
            brRetour.Value = new List<CompteAccountingFile>();

            // charger l'interval d'immobilisation
            ObjectContext context = new ObjectContext();
            // A new ObjectContext is made on each call, so once for every fiscal year processed.
            // The range is found by a fixed code for the Dossier.
            BusinessResult<IntervalleCompte> brChargementIntervalle = context.InstanceFor(IntervallesDataProvider.Description).CodeVersIntervalle(dossier.Id, IntervalleRules.CodeInterv_12_CptesPourCreationAutoImmo);
            brRetour.Merge(brChargementIntervalle);

            // A missing range is not an error: the result succeeds with an empty account list.
            if(brRetour.IsSuccess && brChargementIntervalle.Value != null)
            {
                // Charger les comptes de l'exercice 
                BusinessResult<List<Compte>> brChargementComptesExo = ReferentielDataManager.ChargerListeCompte(dossier.Id, exercice.Id, brChargementIntervalle.Value, doitChargerEnCache);
                brRetour.Merge(brChargementComptesExo);

                if (brRetour.IsSuccess && brChargementComptesExo.Value != null)
                {
                    // Pour chaque comptes le créer pour le digest
                    foreach (Compte compte in brChargementComptesExo.Value)
                    {
                        string libelle = "";
                        // Accounts with no label for this fiscal year are sent with an empty
                        // label.
                        if (compte.CompteInfosExercice?.Libelle != null)
                        {
                            libelle = compte.CompteInfosExercice.Libelle;
                        }

                        CompteAccountingFile compteReferentiel = new CompteAccountingFile()
                        {
                            Compte = compte.CompteInfosBase.Compte,
                            Libelle = libelle
                        };
                        brRetour.Value.Add(compteReferentiel);
                    }
                }
            }

            return brRetour;
        }
        #endregion METHODES PRIVEES
    }
}
