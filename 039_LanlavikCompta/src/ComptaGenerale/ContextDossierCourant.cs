using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Administrations.Utilisateurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale
{
    /// <summary>
    /// Contexte des données du dossier comptable courant
    /// </summary>
    public class ContextDossierCourant : DescriptableObjectContextOwnerBase
    {
        /// <summary>
        /// Declared with ObjectScope.Context, so one description serves the whole class and
        /// instances are created per client file.
        /// </summary>
        private static readonly ObjectDescription<ContextDossierCourant> _description = new ObjectDescription<ContextDossierCourant>(ObjectScope.Context);

        /// <summary>
        /// Description de l'objet de données.
        /// </summary>
        public static ObjectDescription<ContextDossierCourant> Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Récupérer le type du dossier courant (EA, SA, exercice libre, gestion commerciale)
        /// </summary>
        public string TypeDossier
        {
            get
            {
                // The cache is empty as long as it is null or empty, so InvaliderEntreprise
                // resetting it to string.Empty forces a recompute. If neither branch finds data,
                // the next read queries again.
                if (string.IsNullOrEmpty(_typeDossier))
                {
                    // A template file takes its type from its template record. Any other file
                    // takes it from the company's accounting information, converted to an
                    // upper-case enum name.
                    if (EstDossierEtalon)
                    {
                        if (DossierCourant != null && DossierCourant.DossierEtalon != null)
                        {
                            _typeDossier = this.DossierCourant.DossierEtalon.TypeDossierCode;
                        }
                    }
                    else
                    {
                        if (Entreprise != null && Entreprise.Description != null && Entreprise.Description.InformationsComptables != null)
                        {
                            _typeDossier = DonnerStringTypeDossier(Entreprise.Description.InformationsComptables.TypeDossierId);
                        }
                    }
                }
                return _typeDossier;
            }
        }

        /// <summary>
        /// Récupérer la catégorie de revenu
        /// </summary>
        public string CategorieRevenu
        {
            get
            {
                if (Entreprise != null && Entreprise.Description != null)
                    return Entreprise.Description.CategorieRevenu;
                return null;
            }
        }

        /// <summary>
        /// Récupérer le type de denomination (Physique, Moral, Copropriete, MembreSci, Copropriétaire)
        /// </summary>
        public TypeDenomination? TypeEntreprise
        {
            get
            {
                if (Entreprise != null && Entreprise.Description != null)
                    return Entreprise.Description.TypeEntreprise;

                return null;
            }
        }

        /// <summary>
        /// Récupérer la taille d'un numéro de compte du dossier courant
        /// </summary>
        public short TailleNumeroCompte
        {
            get
            {
                if (this.DossierCourant != null && this.DossierCourant.DossierParam != null)
                {
                    // The stored length is narrowed to short to match the property type. With no
                    // file or no settings the result is 0, so callers must expect a zero length.
                    return (short)this.DossierCourant.DossierParam.LongueurCompte;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Récupérer la taille du radical tiers du dossier courant
        /// </summary>
        public short TailleRadicalTiers
        {
            get
            {
                // With no file or no settings, the result falls back to the template default
                // instead of 0, unlike TailleNumeroCompte.
                return this.DossierCourant != null && this.DossierCourant.DossierParam != null ? (short)this.DossierCourant.DossierParam.NbCaracRadicalTiers : (short)Administrations.Dossiers.DossierRules.TailleRadicalTiersParDefaut;
            }
        }

        /// <summary>
        /// Récupérer le nombre de décimales sur les montants du dossier courant
        /// </summary>
        /// <remarks>La valeur est récupérée dans la précision des prix unitaires de la devise
        /// par défaut puisque la précision des montants de saisie n'est pas paramétrable.</remarks>
        public short NombreDecimalesArrondiMontant
        {
            get
            {
                // Computed once and then kept until ChangerNombreDecimalesArrondiMontant
                // overwrites it. Nothing on this class clears it.
                if (!this._nombreDecimalesArrondiMontant.HasValue)
                {
                    DevisesBusinessDataProvider fournisseurDevise = base.InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription);
                    Data.BusinessResult<Devise> resultatDevise = fournisseurDevise.LireDeviseParDefaut();

                    // A failed read or a missing default currency gives 2 decimals. That value is
                    // also cached, so the read is not retried.
                    if (!resultatDevise.IsSuccess || resultatDevise.Value == null)
                    {
                        this._nombreDecimalesArrondiMontant = 2;
                    }
                    else
                    {
                        // The unit-price precision goes through a string and back to short under
                        // the same culture. For example, a precision of 4 becomes "4" and then 4.
                        this._nombreDecimalesArrondiMontant = short.Parse(resultatDevise.Value.PrecisionPu.ToString(CultureInfo.CurrentCulture), CultureInfo.CurrentCulture);
                    }
                }

                return this._nombreDecimalesArrondiMontant.Value;
            }
        }

        /// <summary>
        /// Changer le nombre de decimales sur les arrondis monatnt du dossier courant
        /// </summary>
        /// <param name="nombreDecimalesArrondiMontant"></param>
        public void ChangerNombreDecimalesArrondiMontant(short nombreDecimalesArrondiMontant)
        {
            // This only replaces the cached value and does not persist anything. A later read
            // returns this value without querying the currency.
            this._nombreDecimalesArrondiMontant = nombreDecimalesArrondiMontant;
        }

        /// <summary>
        /// Date de debut d'exercice par défaut.
        /// </summary>
        public System.DateTime DateDebutExerciceParDefaut
        {
            get
            {
                // With no default fiscal year, this returns DateTime.MinValue rather than null.
                // Callers must test for that value.
                return ExerciceParDefaut != null ? ExerciceParDefaut.DtDeb : default(System.DateTime);
            }
        }

        /// <summary>
        /// Date de fin d'exercice par défaut.
        /// </summary>
        public System.DateTime DateFinExerciceParDefaut
        {
            get
            {
                return ExerciceParDefaut != null ? ExerciceParDefaut.DtFin : default(System.DateTime);
            }
        }

        /// <summary>
        /// Indique si le dossier est un étalon
        /// </summary>
        public bool EstDossierEtalon
        {
            get
            {
                return DossierCourant != null && DossierCourant.EstEtalon;
            }
        }

        /// <summary>
        /// Indique si le dossier courant gère la TVA
        /// </summary>
        public bool GereTVA
        {
            get
            {
                // A template file always counts as VAT-liable. Otherwise any non-zero liability id
                // means liable, and a null id counts as 0, meaning not liable.
                return EstDossierEtalon || (Entreprise != null && Entreprise.Description != null && Entreprise.Description.InformationsTva.InformationAssujetissementId.GetValueOrDefault() != 0);
            }
        }

        /// <summary>
        /// Indique si le dossier courant est un étalon avec le rôle comptes
        /// </summary>
        public bool EstEtalonCompteActifPres
        {
            get
            {
                // The file check comes first because DonnerEtalonRoleActifPresent dereferences
                // DossierCourant without testing it.
                return DossierCourant != null && DonnerEtalonRoleActifPresent(RoleEtalon.Comptes);
            }
        }

        /// <summary>
        /// Indique si le dossier courant est un étalon avec le rôle Emprunt/Contrat
        /// </summary>
        public bool EstEtalonEmpruntContratPresActif
        {
            get
            {
                return this.IdEtalonEmpruntContrat != null;
            }
        }

        /// <summary>
        /// Identifiant de l'étalon Emprunt/Contrat
        /// </summary>
        public Guid? IdEtalonEmpruntContrat
        {
            get
            {
                // The id is only cached once a valid link is found. While none exists, each read
                // reruns the lookup. Once set, no method on this class clears it.
                if (Lanlavik.GuidHelper.IsNullOrEmpty(this._idEtalonEmpruntContrat) && this.DossierCourant != null && !EnumerableHelper.IsNullOrEmpty(this.DossierCourant.ListeLienDossierEtalon))
                {
                    // Only the first valid link with the loan/contract role is used. If several
                    // exist, the others are ignored.
                    LienDossierEtalon lienDossierEtalon = DossierEtalonRules.DonnerListeLienDossierEtalonValide(this.DossierCourant.ListeLienDossierEtalon, RoleEtalon.EmpruntsContrats).FirstOrDefault();

                    if (lienDossierEtalon != null)
                    {
                        this._idEtalonEmpruntContrat = lienDossierEtalon.DossierEtalonId;
                    }
                }

                return this._idEtalonEmpruntContrat;
            }
        }

        /// <summary>
        /// Récupérer le domaine de l'étalon courant Emprunt/Contrat
        /// </summary>
        public int? DomaineEtalonEmpruntContrat
        {
            get
            {
                // Works like IdEtalonEmpruntContrat but keeps the domain of the same first valid
                // link. A null result is not cached, so the lookup is repeated.
                if (this._domaineEtalonEmpruntContrat == null && this.DossierCourant != null && !EnumerableHelper.IsNullOrEmpty(this.DossierCourant.ListeLienDossierEtalon))
                {
                    LienDossierEtalon lienDossierEtalon = DossierEtalonRules.DonnerListeLienDossierEtalonValide(this.DossierCourant.ListeLienDossierEtalon, RoleEtalon.EmpruntsContrats).FirstOrDefault();

                    if (lienDossierEtalon != null)
                    {
                        this._domaineEtalonEmpruntContrat = lienDossierEtalon.DomaineEtalonId;
                    }
                }

                return this._domaineEtalonEmpruntContrat;
            }
        }

        /// <summary>
        /// Récupérer le code alphabétique de l'exercice par défaut
        /// </summary>
        public string CodeAlphaExerciceParDefaut
        {
            get
            {
                return ExerciceParDefaut != null ? ExerciceParDefaut.CodeAlpha : string.Empty;
            }
        }

        /// <summary>
        /// Date de situation.
        /// </summary>
        public System.Nullable<DateTime> DateSituation
        {
            get
            {
                // The flag, not a null date, marks the cache, because a loaded date can itself be
                // null. The flag is only set when both fiscal-year reads succeed, so a failure
                // leads to a retry on the next read.
                if (!this._estChargeeDateSituation && this.DossierCourant != null && this.DossierCourant.DossierEntreprise != null)
                {
                    ExerciceDataProvider providerExercice = base.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);

                    BusinessResult<Exercice> exerciceOuvert = providerExercice.ChargerPremierExerciceOuvert(this.DossierCourant.DossierEntreprise.Id);

                    if (exerciceOuvert.IsSuccess)
                    {
                        var dateDebut = exerciceOuvert.Value != null ? (DateTime?)exerciceOuvert.Value.DtDeb : null;

                        BusinessResult<Exercice> dernierExercice = providerExercice.ChargerDernierExercice(this.DossierCourant.DossierEntreprise.Id);

                        if (dernierExercice.IsSuccess)
                        {
                            var dateFin = dernierExercice.Value != null ? (DateTime?)dernierExercice.Value.DtFin : null;

                            // Only when both the first open year start and the last year end are
                            // known is the stored date passed through the rules helper. Otherwise
                            // the stored date is used as is.
                            if (dateDebut != null && dateFin != null)
                            {
                                this._dateSituation = TiersEntrepriseRules.ObtenirDateSituation((DateTime)dateDebut, (DateTime)dateFin, this.DossierCourant.DossierEntreprise.DateSituation);
                            }
                            else
                            {
                                this._dateSituation = this.DossierCourant.DossierEntreprise.DateSituation;
                            }
                            this._estChargeeDateSituation = true;

                        }
                    }
                }
                return this._dateSituation;
            }
        }

        /// <summary>
        /// Indique si la date de situation est renseignée
        /// </summary>
        public bool SituationExiste
        {
            get
            {
                return this.DateSituation != null;
            }
        }

        /// <summary>
        /// Date de référence tva.
        /// </summary>
        /// <remarks>Attention ! Cette date peut être null</remarks>
        public System.Nullable<DateTime> DateReferenceTVA
        {
            get
            {
                // This is not cached here. It is read from the current file each time, so
                // InvaliderDateReferenceTVA only has to clear the provider's file cache.
                return DossierCourant != null && DossierCourant.DossierEntreprise != null ? DossierCourant.DossierEntreprise.DateReferenceTVA : default(System.Nullable<DateTime>);
            }
        }

        /// <summary>
        /// Invalider la date de référence tva.
        /// </summary>
        public void InvaliderDateReferenceTVA()
        {
            this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).InvaliderCacheDossierCourant();
        }

        /// <summary>
        /// Date de validation du tableau de bords.
        /// </summary>
        public DateTime? DateValidationTableauBord
        {
            get
            {
                return DossierCourant != null && DossierCourant.DossierEntreprise != null ? DossierCourant.DossierEntreprise.DateValidationTableauBord : default(System.Nullable<DateTime>);
            }
        }

        /// <summary>
        /// Changer la date de validation du tableau de bord.
        /// </summary>
        /// <param name="nouvelleDateValidation"></param>
        public void ActualiserDateValidationTableauBord(DateTime? nouvelleDateValidation)
        {
            if (DossierCourant != null && DossierCourant.DossierEntreprise != null)
            {
                // The change is made on the file object returned by the provider and is not saved.
                // It lasts only as long as the provider keeps that object cached.
                DossierCourant.DossierEntreprise.DateValidationTableauBord = nouvelleDateValidation;
            }
        }
        
        /// <summary>
        /// Récupérer l'id de l'exercice Ouvert de moulinette Emprunt/Contrat pour le dossier courant
        /// </summary>
        public Guid? IdentifiantExerciceMoulinetteEmpruntContrat
        {
            get
            {
                return DossierCourant != null && DossierCourant.DossierEntreprise != null
                       ? (Guid?)this.DossierCourant.DossierEntreprise.ExerciceOuvertMoulEmpruntCBId
                       : default(System.Guid?);
            }
        }

        /// <summary>
        /// Indique si le dossier est en gestion (saisie guidée).
        /// </summary>
        public bool EstEnGestion
        {
            get
            {
                // Loaded once from the general preferences. A failed load counts as false and is
                // cached as well.
                if (this._estEnGestion == null)
                {
                    var fournisseurPreferences = base.InstanceFor<PrefGeneraleDataProvider>(PreferenceDataProviderBase<PrefGeneraleDataProvider, CO_PrefGenerale, PrefGeneraleAttribute, TypeParametragePrefGenerale, Guid>.Description);

                    var preferencesGeneralesResult = fournisseurPreferences.ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);

                    if (preferencesGeneralesResult.IsSuccess && preferencesGeneralesResult.Value != null)
                    {
                        this._estEnGestion = preferencesGeneralesResult.Value.JnlGestion.GetValueOrDefault();
                    }
                    else
                    {
                        this._estEnGestion = false;
                    }
                }

                return this._estEnGestion.Value;
            }
        }

        /// <summary>
        /// Indique si le dossier est un étalon planteur de saisie du journal.
        /// </summary>
        public bool EstEtalonJournauxActifPres
        {
            get
            {
                if (this._estEtalonJournauxActifPres == null)
                {
                    if (this.DossierCourant != null)
                    {
                        // The result is cached even when false, including when there is no current
                        // file. The value then stays for the life of this instance.
                        this._estEtalonJournauxActifPres = DonnerEtalonRoleActifPresent(RoleEtalon.Journaux);
                    }
                    else
                    {
                        this._estEtalonJournauxActifPres = false;
                    }
                }

                return this._estEtalonJournauxActifPres.Value;
            }
        }

        /// <summary>
        /// Indique si le dossier est etalon avec le rôle analytique
        /// </summary>
        public bool EstEtalonAnalytiqueActifPres
        {
            get
            {
                if (this._estEtalonAnalytiqueActifPres == null)
                {
                    if (this.DossierCourant != null)
                    {
                        this._estEtalonAnalytiqueActifPres = DonnerEtalonRoleActifPresent(RoleEtalon.Analytique);
                    }
                    else
                    {
                        this._estEtalonAnalytiqueActifPres = false;
                    }
                }

                return this._estEtalonAnalytiqueActifPres.Value;
            }
        }

        /// <summary>
        /// Récupérer le code numérique de l'exercice par défaut
        /// </summary>
        public int CodeExerciceParDefaut
        {
            get
            {
                return ExerciceParDefaut != null ? ExerciceParDefaut.Code : 0;
            }
        }

        /// <summary>
        /// Récupérer l'id de l'exercice par défaut
        /// </summary>
        public Guid IdentifiantExerciceParDefaut
        {
            get
            {
                return ExerciceParDefaut != null ? ExerciceParDefaut.Id : default(System.Guid);
            }
        }

        /// <summary>
        /// Récupérer l'exercice par défaut du dossier courant
        /// </summary>
        public Exercice ExerciceParDefaut
        {
            get
            {
                // Only a successful load is cached. If there is no file or the load fails, null is
                // returned and the next read tries again.
                if (this._exerciceParDefaut == null && this.DossierCourant != null)
                {
                    Guid? exerciceCourant = null;

                    // An external user working on a shared file gets the collaborative fiscal
                    // year. Everyone else gets the default entry year.
                    if (EntreeComptaUIContext.DefaultContext.EstUtilisateurExterne && !GuidHelper.IsNullOrEmpty(this.DossierCourant.ExoTravailCollaboratifId))
                    {
                        exerciceCourant = this.DossierCourant.ExoTravailCollaboratifId;
                    }
                    else
                    {
                        exerciceCourant = this.DossierCourant.ExoDefaultSaisieId;
                    }

                    // When no year id is set, the last fiscal year is loaded using the current
                    // file's own id instead of the context file id.
                    var exerciceResult = exerciceCourant != null ? this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(EntreeComptaUIContext.DefaultContext.DossierId, (Guid)exerciceCourant) : this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerDernierExercice(this.DossierCourant.Id);

                    if (exerciceResult.IsSuccess && exerciceResult.Value != null)
                    {
                        this._exerciceParDefaut = exerciceResult.Value;
                    }
                }

                return _exerciceParDefaut;
            }
        }

        /// <summary>
        /// Récupérer le dossier comptable courant
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier DossierCourant
        {
            get
            {
                // Not cached here. Every access goes to the provider, which is why the Invalider
                // methods clear the provider's cache rather than a field.
                var dossierResult = this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);

                if (dossierResult.IsSuccess && dossierResult.Value != null)
                {
                    return dossierResult.Value;
                }

                return null;
            }
        }

        /// <summary>
        /// Récupérer l'entreprise courante
        /// </summary>
        public Entreprise Entreprise
        {
            get
            {
                // Only a successful read is cached. InvaliderEntreprise resets this field.
                if (this._entreprise == null)
                {
                    var serviceEntreprise = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance;
                    var entrepriseResult = serviceEntreprise.LireEntreprise(EntreeComptaUIContext.DefaultContext.IdEntreprise);

                    if (entrepriseResult.IsSuccess && entrepriseResult.Value != null)
                    {
                        this._entreprise = entrepriseResult.Value;
                    }
                }

                return this._entreprise;
            }
        }

        /// <summary>
        /// Invalider l'exercice par défaut du dossier courant
        /// </summary>
        public void InvaliderExerciceParDefaut()
        {
            this._exerciceParDefaut = null;

            // The provider cache is cleared too, so the file's year ids are read again before the
            // year is reloaded.
            this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).InvaliderCacheDossierCourant();
        }

        /// <summary>
        /// Invalider la date de situation du dossier courant
        /// </summary>

        public void InvaliderDateSituation()
        {
            // Only the flag is reset. The old date stays in the field until the next read
            // overwrites it.
            this._estChargeeDateSituation = false;

            this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).InvaliderCacheDossierCourant();
        }

        /// <summary>
        /// Invalider l'entreprise du dossier courant
        /// </summary>
        public void InvaliderEntreprise()
        {
            // The type is cleared along with the company because, for non-template files, it is
            // derived from the company.
            this._typeDossier = string.Empty;
            this._entreprise = null;

            this.InstanceFor<DPEntrepriseDataProvider>(DPEntrepriseDataProvider.Description).ViderCache();

            this.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).InvaliderCacheDossierCourant();
        }

        /// <summary>
        /// Récupérer l'accès partenaire du dossier courant
        /// </summary>
        public DossierClientCollaboratif Collaboratif
        {
            get
            {
                // Template files never have partner access, and this is only loaded in the
                // collaborative operating modes. On success a null value leaves the field null, so
                // the service is queried again.
                if (this._collaboratif == null && !this.EstDossierEtalon)
                {
                    if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif || ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ClientCollaboratif)
                    {
                        var collaboratifResult = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.ChargerDossierClientCollaboratif(EntreeComptaUIContext.DefaultContext.DossierId, null);

                        if (collaboratifResult.IsSuccess)
                        {
                            this._collaboratif = collaboratifResult.Value;
                        }
                    }
                }

                return this._collaboratif;
            }
        }

        /// <summary>
        /// Indique si le module collaboratif caisse est activé
        /// </summary>
        public bool EstModuleCollaboratifZCaisseActif
        {
            get
            {
                // Without partner access, every module flag below is false.
                if (this.Collaboratif != null)
                {
                    return DroitsRules.EstModuleCaisseCollaboratifActif(this.Collaboratif.ListeModulesComptaCollaboratif, null);
                }

                return false;
            }
        }

        /// <summary>
        /// Indique si le module collaboratif qualification de relevés est activé
        /// </summary>
        public bool EstModuleCollaboratifQualificationRelevesBancaireActif
        {
            get
            {
                if (this.Collaboratif != null)
                {
                    return DroitsRules.EstModuleQualifRBqCollaboratifActif(this.Collaboratif.ListeModulesComptaCollaboratif, null);
                }

                return false;
            }
        }

        /// <summary>
        /// Indique si le module collaboratif de consultation est activé
        /// </summary>
        public bool EstModuleCollaboratifConsultationActif
        {
            get
            {
                if (this.Collaboratif != null)
                {
                    return DroitsRules.EstModuleConsultationPartenaireActif(this.Collaboratif.ListeModulesComptaCollaboratif, null);
                }

                return false;
            }
        }

        /// <summary>
        /// Indique si le module collaboratif de gestion d'ACVT est activé
        /// </summary>
        public bool EstModuleCollaboratifGestionAchatVentesTresoActif
        {
            get
            {
                if (this.Collaboratif != null)
                {
                    return DroitsRules.EstModuleSaisiePartenaireActif(this.Collaboratif.ListeModulesComptaCollaboratif, null);
                }

                return false;
            }
        }

        /// <summary>
        /// Indique si le module collaboratif de déclaration de TVA est activé
        /// </summary>
        public bool EstModuleCollaboratifDeclarationTVAActif
        {
            get
            {
                if (this.Collaboratif != null)
                {
                    return DroitsRules.EstModuleDeclTVAPartenaireActif(this.Collaboratif.ListeModulesComptaCollaboratif, null);
                }

                return false;
            }
        }

        /// <summary>
        /// Indique si le module collaboratif de règlement fournisseurs est activé
        /// </summary>
        public bool EstModuleCollaboratifReglementsFournisseursActif
        {
            get
            {
                if (this.Collaboratif != null)
                {
                    return DroitsRules.EstModuleRegltFournisseurPartenaireActif(this.Collaboratif.ListeModulesComptaCollaboratif, null);
                }

                return false;
            }
        }

        /// <summary>
        /// Indiquer si le dossier courant dispose d'un étalon avec le role spécifié et qu'il est actif
        /// </summary>
        private bool DonnerEtalonRoleActifPresent(RoleEtalon role)
        {
            // The caller must make sure DossierCourant is non-null. The link list is not checked
            // for null here. Only the first link carrying the role is tested for validity.
            LienDossierEtalon etalonCourant = this.DossierCourant.ListeLienDossierEtalon.Find(lien => lien.ListeRoleAssocies.Contains(role));
            return etalonCourant != null && etalonCourant.EstValide;
        }

        /// <summary>
        /// Donne le type de dossier en majuscules.
        /// </summary>
        private static string DonnerStringTypeDossier(Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier? type)
        {
            // A null type falls back to the enum's default value, so a type string is always
            // produced.
            return (type ?? default(Lanlavik.CFGIP.General.Parametres.Tiers.TypeDossier)).ToString().ToUpper(CultureInfo.CurrentCulture);
        }

        string _typeDossier;
        short? _nombreDecimalesArrondiMontant;
        Guid? _idEtalonEmpruntContrat;
        int? _domaineEtalonEmpruntContrat;
        DateTime? _dateSituation;
        bool _estChargeeDateSituation = false;
        bool? _estEnGestion = null;
        bool? _estEtalonJournauxActifPres = null;
        bool? _estEtalonAnalytiqueActifPres = null;
        Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice _exerciceParDefaut = null;
        Entreprise _entreprise;
        DossierClientCollaboratif _collaboratif;
    }
}
