/*
 * Holds the rules behind the send-side provider exchange wizard. It fills an EchangesPrestUI model
 * with defaults, checks each wizard page as the user moves on, turns the model into WWZ (V13) or
 * COFTW format definitions, and copies the produced files between work directories.
 * InitialiserVPDCommunesEnvoi has to run first, because it creates the CriteresExercice,
 * CriteresSelectionFiltres and ModulesComplementaires objects that every later initialiser, check
 * and definition builder dereferences. Besides the model passed around, the methods read shared
 * static state: the default EntreeComptaUIContext (dossier, company, domain, currency,
 * collaborator), ParametersEchangesPrestataires.Default, and ApplicationHelper's mode flags. Most
 * methods report through BusinessResult values merged step by step, so a failing load usually
 * stops the dependent assignments without throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules
{
    /// <summary>
    /// Classe contenant les règles pour la création d'un échange standard prestataire de type envoi.
    /// </summary>
    public class EnvoiEchangePrestUIRules : EchangePrestUIRulesBase
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe EnvoiEchangePrestUIRules.
        /// </summary>
        public EnvoiEchangePrestUIRules()
        {
        }

        #endregion

        #region Méthodes publiques

        /// <summary>
        /// Initialise la valeur par défaut de l'exercice 2 en mode 'Echange Standard Prestataire'.
        /// </summary>
        /// <param name="criteresUI">Les critères d'exercice de l'échange.</param>
        /// <param name="provider">Le parametre provider.</param>
        /// <param name="filtre">Le filtre exercice.</param>
        /// <returns>Résultat métier </returns>
        public virtual BusinessResult InitialiserVPDCriteresExercice2(CriteresExerciceEchangesPrestUI criteresUI,
            IObjectProvider provider, FiltreExercice filtre)
        {
            // Exercise 2 is filled only when exercise 1 ends exactly on the last day of its
            // exercise. The method finds the exercise that contains DateFinExercice1. If that
            // exercise's DtFin equals DateFinExercice1, it loads the exercise that contains the
            // next day. For example, if exercise 1 ends on the last day of its exercise, the
            // exercise covering the following day becomes exercise 2. When DateFinExercice1 is
            // null nothing is loaded and an empty successful result is returned. The exercise 2
            // criteria are never cleared here, only overwritten when a following exercise is
            // found.
            var resultat = new BusinessResult();
            if (criteresUI.DateFinExercice1.HasValue)
            {
                var resExercice =
                    provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(
                        filtre, criteresUI.DateFinExercice1.Value);
                resultat.Merge(resExercice);
                if (resExercice.IsSuccess && resExercice.Value != null)
                {
                    // An end date in the middle of an exercise (a six-month cut inside a
                    // twelve-month exercise, say) fails this equality, so exercise 2 keeps
                    // whatever id and dates it already had.
                    if (resExercice.Value.DtFin.IsEqualTo(criteresUI.DateFinExercice1))
                    {
                        // The day after the end date falls in the next exercise only when
                        // exercises are contiguous. If ChargerExerciceParDate finds nothing for
                        // that day, the value is null and exercise 2 is left untouched.
                        var jourDateFin2 = criteresUI.DateFinExercice1.Value.AddDays(1);
                        var resExercice2 = provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                                                   .ChargerExerciceParDate(
                                                       filtre, jourDateFin2);
                        resultat.Merge(resExercice2);
                        // The test is on the merged result, which at this point also holds the
                        // first lookup's outcome. Only a successful second lookup with a non-null
                        // exercise copies its id and both dates into the criteria.
                        if (resultat.IsSuccess && resExercice2.Value != null)
                        {
                            criteresUI.Exercice2Id = resExercice2.Value.Id;
                            criteresUI.DateDebutExercice2 = resExercice2.Value.DtDeb;
                            criteresUI.DateFinExercice2 = resExercice2.Value.DtFin;
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Initialiser le destinataire de l'échange en fonction des préférences.
        /// </summary>
        /// <param name="echangePrestUI">Échange à initialiser.</param>
        /// <param name="typeDestinataireEchange">Le TypeDestinataireEchange.</param>
        /// <returns>Résultat métier.</returns>
        public virtual BusinessResult ParametreDestinataireDestinationParDefaut(EchangesPrestUI echangePrestUI,
                                                                                TypeDestinataireEchange
                                                                                    typeDestinataireEchange)
        {
            var resultat = new BusinessResult();
            // The destination directory is reset from the application settings before the
            // per-dossier preferences are read, so it is set even when loading those preferences
            // fails.
            echangePrestUI.RepertoireDestination = ParametersEchangesPrestataires.Default.RepertoireEchangePrest;
            // Loads this dossier's saved exchange preferences through the service locator.
            // echangePrestUI.DossierId must already hold the dossier; InitialiserVPDCommunesEnvoi
            // assigns it before it calls this method.
            var resPrefEchangePrest =
                ServiceProviderHelper<IEchangePrestService>.Instance.ChargerParametresEchangePrest(echangePrestUI.DossierId);
            resultat.Merge(resPrefEchangePrest);
            if (resultat.IsSuccess)
            {
                // When no preferences are saved, the recipient and the comments keep their current
                // values, but the destination type is still initialised below because that step
                // only depends on the load succeeding.
                if (resPrefEchangePrest.Value != null)
                {
                    // The saved recipient of the previous send is reused through
                    // ObtenirDestinataireParDefaut, which can still force Prestataire depending on
                    // the application mode.
                    echangePrestUI.Destinataire =
                        ObtenirDestinataireParDefaut(resPrefEchangePrest.Value.TypeDestinataireEnvoi);
                    // A blank or whitespace-only saved comment does not overwrite comments that
                    // are already in the model.
                    if (!String.IsNullOrWhiteSpace(resPrefEchangePrest.Value.Commentaire))
                    {
                        echangePrestUI.Commentaires = resPrefEchangePrest.Value.Commentaire;
                    }
                }
                // This runs only when the preference load succeeded, so on failure
                // TypeDestinationEchange keeps its prior value. In the InitialiserVPDCommunesEnvoi
                // flow, that prior value is the Repertoire set by
                // InitialiserVPDPageAutresLogiciels.
                InitialiserTypeDestination(echangePrestUI, typeDestinataireEchange);
            }
            return resultat;
        }

        /// <summary>
        /// Obtenir le destinataire par défaut à rappeler.
        /// </summary>
        /// <param name="destinatairePrecedent">Le destinataire de l'échange précédent.</param>
        /// <returns>Le destinataire tenant compte du contexte.</returns>
        private static TypeDestinataireEchange ObtenirDestinataireParDefaut(
            TypeDestinataireEchange? destinatairePrecedent)
        {
            // Prestataire is the fallback. It is forced whenever ApplicationHelper.EstModeFAH is
            // true, whatever the previous exchange used. It is also used when no previous
            // recipient was stored (null). Otherwise the previous recipient is returned unchanged.
            var destinataire = TypeDestinataireEchange.Prestataire;
            if (!ApplicationHelper.EstModeFAH && destinatairePrecedent != null)
            {
                destinataire = destinatairePrecedent.Value;
            }
            return destinataire;
        }

        /// <summary>
        /// Initialiser le type de destination de l'échange (répertoire ou plate-forme) en fonction des préférences.
        /// </summary>
        /// <param name="echangePrestUI">Échange à initialiser.</param>
        /// <param name="typeDestinataireEchange">Le TypeDestinataireEchange.</param>
        public static void InitialiserTypeDestination(EchangesPrestUI echangePrestUI, TypeDestinataireEchange typeDestinataireEchange)
        {
            // The stored destination setting is converted to a short with the invariant culture
            // and then mapped to the nullable enum through EnumHelper. A null result means that no
            // destination type has been chosen in the settings yet.
            var typeDestinationSelectionne = EnumHelper.GetValueOfEnum<TypeDestinationEchange?>(
                Convert.ToInt16(ParametersEchangesPrestataires.Default.TypeDestinationEchange, CultureInfo.InvariantCulture));
            if (typeDestinationSelectionne == null)
            {
                // With no stored choice, the hub destination is proposed only when interop is
                // authorised and the file synchronisation platform reports itself accessible for
                // the default context's dossier code. In every other case the directory
                // destination is used.
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // The helper gets its own ObjectContext only for this check and is disposed
                    // when the block ends. The Value of the accessibility result is read directly,
                    // so a failed check gives the value the result holds by default.
                    using (var helper = new EchangeFichierPlateformeHelperUI(new ObjectContext(null)))
                    {
                        var estSynchroPlateformeAccessible =
                            helper.EstSynchroFichierPlateformeAccessible(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier).Value;
                        echangePrestUI.TypeDestinationEchange = estSynchroPlateformeAccessible
                                                                    ? TypeDestinationEchange.HubLanlavik
                                                                    : TypeDestinationEchange.Repertoire;
                    }
                }
                else
                {
                    echangePrestUI.TypeDestinationEchange = TypeDestinationEchange.Repertoire;
                }
            }
            else if (typeDestinataireEchange == TypeDestinataireEchange.Prestataire)
            {
                // An explicit stored choice is applied as is when the recipient is Prestataire,
                // hub or directory alike.
                echangePrestUI.TypeDestinationEchange = typeDestinationSelectionne.Value;
            }
            else if (typeDestinationSelectionne == TypeDestinationEchange.HubLanlavik)
            {
                // For any other recipient a stored hub choice is replaced by the directory. A
                // stored directory choice matches no branch and assigns nothing, so the model
                // keeps its current destination type.
                echangePrestUI.TypeDestinationEchange = TypeDestinationEchange.Repertoire;
            }
        }

        /// <summary>
        /// Initialiser les valeurs par défaut de l'assistant d'envoi d'un échange Intercabinet.
        /// </summary>
        /// <param name="echangePrestUI">L'échange de type assistant intercabinet(échange de type envoi).</param>
        /// <param name="dossierId">Le dossier à générer.</param>
        /// <param name="exerciceId">L'exercice à acheminer 3 exercices max.</param>
        /// <param name="provider">Le BusinessProvider.</param>
        /// <param name="typeDestinataireEchange">Le TypeDestinataireEchange.</param>
        /// <param name="modulesLicence">Modules de Licence.</param>
        public BusinessResult InitialiserVPDCommunesEnvoi(EchangesPrestUI echangePrestUI,
            Guid dossierId, Guid exerciceId, IObjectProvider provider,
            TypeDestinataireEchange typeDestinataireEchange, ModuleCollection modulesLicence)
        {
            // Nothing happens when the dossier id is empty or the provider is null: an empty
            // successful result is returned and the criteria sub-objects are not created. Callers
            // that go on to use CriteresExercice or ModulesComplementaires depend on those objects
            // already existing.
            var resultat = new BusinessResult();
            if (!dossierId.IsNullOrEmpty() && provider != null)
            {
                var resultDossierCourant =
                    provider.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
                resultat.Merge(resultDossierCourant);
                // A dossier that cannot be found (success with a null value) also skips all
                // initialisation without adding an error, so the caller sees success.
                if (resultDossierCourant.IsSuccess && resultDossierCourant.Value != null)
                {
                    // An empty dossier code adds a DonneeObligatoire error. That makes resultat
                    // fail and stops every assignment and call below.
                    var resultControlerCodeDossier = ControlerCodeDossier(resultDossierCourant.Value.Code);
                    resultat.Merge(resultControlerCodeDossier);
                    if (resultat.IsSuccess)
                    {
                        // These sub-objects are rebuilt on each call, which discards any previous
                        // selection. The later initialisers and definition builders dereference
                        // them, so this block has to run before InitialiserVPDExercices,
                        // InitialiserVPDPageAutresLogiciels and
                        // InitialiserVPDIndivEchangePrestUI's own defaults.
                        echangePrestUI.CriteresExercice = new CriteresExerciceEchangesPrestUI();
                        echangePrestUI.CriteresSelectionFiltres = new CriteresSelectionFiltresEchangesPrestUI();
                        echangePrestUI.CriteresSelectionFiltres.ListeIdJournauxSelectionnes = new List<Guid>();
                        echangePrestUI.ModulesComplementaires = new ModulesComplementairesEchangesPrestUI();
                        echangePrestUI.ModulesComplementaires.ListeDossierEtalonId = new List<Guid>();

						// All data is selected by default. InitialiserVPDPageAutresLogiciels,
						// called below, assigns the same value again.
						echangePrestUI.CriteresSelectionFiltres.TypeSelectionJournaux = TypeSelectionJournaux.SelectToutesDonnees;

						echangePrestUI.DossierId = dossierId;
                        echangePrestUI.CodeDossier = resultDossierCourant.Value.Code;
                        // The dossier label comes from the company's permanent record. A null
                        // record leaves LibelleDossier unchanged. A failed load makes resultat
                        // fail, but the three calls that follow still run because they are outside
                        // that test.
                        var libelleResult = provider.InstanceFor<DPEntrepriseDataProvider>(DPEntrepriseDataProvider.Description)
                                                    .ChargerDPEntreprise(dossierId);
                        resultat.Merge(libelleResult);
                        if (resultat.IsSuccess && libelleResult.Value != null)
                        {
                            echangePrestUI.LibelleDossier = libelleResult.Value.LibelleDossier;
                        }
                        // Module rights are set from the licence before the other-software page is
                        // initialised. That page reads EstModuleAnalytiqueDisponible from
                        // ModulesComplementaires.
                        InitialiserDroitsModules(echangePrestUI, modulesLicence);
                        // This call sets the destination to Repertoire and replaces
                        // CriteresAvances with fresh defaults. It therefore runs before the
                        // destination defaults, which may override the destination.
                        resultat.Merge(InitialiserVPDPageAutresLogiciels(echangePrestUI, dossierId, exerciceId, provider));
                        // Destination defaults come last, so a saved preference can override the
                        // Repertoire destination the page initialiser has just set. For
                        // non-Prestataire recipients with a directory preference, that Repertoire
                        // value stays.
                        resultat.Merge(ParametreDestinataireDestinationParDefaut(echangePrestUI,
                                                                                 typeDestinataireEchange));
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Méthode d'initialisation de la page des autres logiciels de l'envoi des échanges standard Prestataire.
        /// </summary>
        /// <param name="echangePrestUI">L'objet EchangePrestUI.</param>
        /// <param name="dossierId">Le dossierId.</param>
        /// <param name="exerciceId">L'exerciceId.</param>
        /// <param name="provider">Le provider.</param>
        /// <returns>Résultat métier .</returns>
        public virtual BusinessResult InitialiserVPDPageAutresLogiciels(EchangesPrestUI echangePrestUI, Guid dossierId,
                                                                        Guid exerciceId, IObjectProvider provider)
        {
            var resultat = new BusinessResult();
            // Sets the other-software (COFTW) page defaults: the COFTW file name, directory
            // destination, all data, consultation mode and ANSI encoding. CriteresSelectionFiltres
            // and ModulesComplementaires must already exist, as created by
            // InitialiserVPDCommunesEnvoi.
            echangePrestUI.NomFichier = CstEchangePrest.FichierCOFTW;
            echangePrestUI.TypeDestinationEchange = TypeDestinationEchange.Repertoire;
            echangePrestUI.CriteresSelectionFiltres.TypeSelectionJournaux = TypeSelectionJournaux.SelectToutesDonnees;
            echangePrestUI.TypeEcrituresATransferer = TypeEcrituresATransferer.Consultation;
            // A new CriteresAvances replaces any previous one, so every advanced flag not set
            // below returns to its default value, including the analytic ones that are set only
            // conditionally further down.
            echangePrestUI.CriteresAvances = new CriteresAvancesEchangePrestUI();
            echangePrestUI.CriteresAvances.EstComptesTvaJournauxSelectionne = true;
            echangePrestUI.CriteresAvances.EstEcrituresSelectionne = true;
            echangePrestUI.CriteresAvances.EstComptesModifiable = true;
            echangePrestUI.CriteresAvances.EstTvaModifiable = true;
            echangePrestUI.CriteresAvances.EstJournauxModifiable = true;
            echangePrestUI.CriteresAvances.EstTransfertANouveauxModifiable = true;
            echangePrestUI.CriteresAvances.TypeCaracteres = TypeCaracteres.ANSI;
            // Analytic parameters are preselected only when the analytic module is available and
            // ChargerListeActivite returns at least one activity for this dossier and exercise.
            // The null first argument is passed through as is.
            if (echangePrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible)
            {
                var activites =
                    provider.InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description)
                            .ChargerListeActivite(null, dossierId, exerciceId);
                resultat.Merge(activites);
                // This tests the merged result. An empty or null activity list, or a failed load,
                // leaves both analytic flags at the false default of the fresh CriteresAvances.
                if (resultat.IsSuccess && !activites.Value.IsNullOrEmpty())
                {
                    echangePrestUI.CriteresAvances.EstParametrageAnalytiqueSelectionne = true;
                    echangePrestUI.CriteresAvances.EstParametrageAnalytiqueModifiable = true;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Initialise le parametre ServerEnvoiPrestEchangePrestUI.
        /// </summary>
        /// <param name="echangePrestUI">Le parametre echangePrestUI.</param>
        /// <param name="dossierId">Le parametre dossierId.</param>
        /// <param name="exerciceId">Le parametre exerciceId.</param>
        /// <param name="provider">Le parametre provider.</param>
        /// <param name="typeDestinataireEchange">le typeDestinataireEchange.</param>
        /// <param name="modulesLicence">Le paramètre modulesLicence.</param>
        /// <returns>Résultat métier .</returns>
        public BusinessResult InitialiserVPDPrestEchangePrestUI(EchangesPrestUI echangePrestUI, Guid dossierId,
                                                                Guid exerciceId, IObjectProvider provider,
                                                                TypeDestinataireEchange typeDestinataireEchange, ModuleCollection modulesLicence)
        {
            // Exercise and standard-dossier defaults are added only when the common initialisation
            // succeeded and both ids and the provider are present. Otherwise the common result is
            // returned unchanged.
            var resultat = InitialiserVPDCommunesEnvoi(echangePrestUI, dossierId, exerciceId, provider, typeDestinataireEchange, modulesLicence);
            if (resultat.IsSuccess && !dossierId.IsNullOrEmpty() && !exerciceId.IsNullOrEmpty() && provider != null)
            {
                // InitialiserVPDExercices runs before InitialiserVPDEtalons. Both results are
                // merged, and the second runs even when the first reported an error.
                resultat.Merge(InitialiserVPDExercices(echangePrestUI, dossierId, exerciceId, provider));
                resultat.Merge(InitialiserVPDEtalons(echangePrestUI, dossierId, provider));
            }

            return resultat;
        }

        /// <summary>
        /// Initialise le verrouillage des mouvements en cochant la case à cocher.
        /// </summary>
        /// <returns>True si le verouillage du mouvement doit être activé.</returns>
        public static bool InitialiserVerrouillageMouvement()
        {
            // Reads the setting whose code is ECHANGE.VERROUMVT. Movement locking is enabled only
            // when its numeric value Vn1 is exactly 1. A failed load, a missing record, a null Vn1
            // or any other number gives false, and the load result is not passed back to the
            // caller.
            var paracResult = ServiceProviderHelper<ICParacService>.Instance.ChargerEnregistrementCparacParCode(
                "ECHANGE.VERROUMVT");
            if (paracResult.IsSuccess && paracResult.Value != null)
            {
                if (paracResult.Value.Vn1.HasValue)
                {
                    return paracResult.Value.Vn1.Value == 1;
                }
            }
            return false;
        }

        /// <summary>
        /// Initialise le parametre ServerEnvoiPrestEchangePrestUI.
        /// </summary>
        /// <param name="echangePrestUI">Le parametre echangePrestUI.</param>
        /// <param name="dossierId">Le parametre dossierId.</param>
        /// <param name="exerciceId">Le parametre exerciceId.</param>
        /// <param name="provider">Le parametre provider.</param>
        /// <param name="typeDestinataireEchange">le typeDestinataireEchange.</param>
        /// <param name="modulesLicence">Les modules de licence.</param>
        /// <returns>Résultat métier.</returns>
        public BusinessResult InitialiserVPDIndivEchangePrestUI(EchangesPrestUI echangePrestUI, Guid dossierId,
                                                                Guid exerciceId, IObjectProvider provider,
                                                                TypeDestinataireEchange typeDestinataireEchange, ModuleCollection modulesLicence)
        {
            // The contracts, loans and situations defaults below are set whatever the outcome of
            // the common initialisation, so ModulesComplementaires must already exist when this
            // method is called. The other defaults depend on the test that follows.
            var resultat = InitialiserVPDCommunesEnvoi(echangePrestUI, dossierId, exerciceId, provider, typeDestinataireEchange, modulesLicence);
            // ajout des cases à cocher des critères sélectionnés par défaut dans la page "Sélection des informations à transférer".
            echangePrestUI.ModulesComplementaires.EstContratsCoche = echangePrestUI.ModulesComplementaires.EstModuleContratDisponible;
            echangePrestUI.ModulesComplementaires.EstEmpruntsCoche = echangePrestUI.ModulesComplementaires.EstModuleEmpruntDisponible;
            echangePrestUI.ModulesComplementaires.EstSituationsCoche = true;
            if (resultat.IsSuccess && !dossierId.IsNullOrEmpty() && !exerciceId.IsNullOrEmpty() && provider != null)
            {
                // ObjectifEchange false means InitialiserDefinitionFormatWWZBase will not set
                // EstRevisionDemande on the definition built from this model.
                echangePrestUI.ObjectifEchange = false;
                echangePrestUI.CriteresSelectionFiltres.EstEcrituresSelectionne = true;
                echangePrestUI.CriteresSelectionFiltres.EstLettrageSelectionne = true;
                echangePrestUI.CriteresSelectionFiltres.EstPointageSelectionne = true;
                // Analytic, fixed-asset and stock selections follow module availability, so a
                // module missing from the licence is never preselected. Supplies are tied to the
                // stock module as well.
                echangePrestUI.ModulesComplementaires.EstParametrageAnalytiqueCoche = echangePrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible;
                echangePrestUI.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne = echangePrestUI.ModulesComplementaires.EstModuleAnalytiqueDisponible;
                echangePrestUI.CriteresSelectionFiltres.EstTiersSelectionne = true;
                echangePrestUI.ModulesComplementaires.EstImmobilisationsCoche = echangePrestUI.ModulesComplementaires.EstModuleImmoDisponible;
                echangePrestUI.ModulesComplementaires.EstStocksCoche = echangePrestUI.ModulesComplementaires.EstModuleStockDisponible;
                echangePrestUI.ModulesComplementaires.EstApprovisionnementsCoche = echangePrestUI.ModulesComplementaires.EstModuleStockDisponible;

                echangePrestUI.CriteresSelectionFiltres.TypeSelectionJournaux = TypeSelectionJournaux.SelectToutesDonnees;
                // Triggering the client closing is unchecked by default. The WWZ base builder
                // copies this flag into EnvoyerParamCloture.
                echangePrestUI.CriteresExercice.EstDeclenchementClotureClientCoche = false;
                echangePrestUI.ModulesComplementaires.EstModelesEcrituresCoche = true;
                // Exercise 1 is first set from the requested exercise. It is then overwritten
                // below by the first exercise in the AExercer list whenever that list is not
                // empty, so the requested exercise survives only when no exercise of the dossier
                // is in that state.
                var exercice1Result =
                    provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId,
                                                                                                                  exerciceId)
                ;
                resultat.Merge(exercice1Result);
                if (exercice1Result.IsSuccess && exercice1Result.Value != null)
                {
                    echangePrestUI.CriteresExercice.Exercice1Id = exerciceId;
                    echangePrestUI.CriteresExercice.DateDebutExercice1 = exercice1Result.Value.DtDeb;
                    echangePrestUI.CriteresExercice.DateFinExercice1 = exercice1Result.Value.DtFin;
                }
                // Lists the dossier's exercises in the AExercer state. The first returned becomes
                // exercise 1 and, when there are two or more, the last becomes exercise 2. For
                // example, with three such exercises A, B and C in provider order, exercise 1 is
                // A, exercise 2 is C, and B is not used.
                var filtre = new FiltreExercice { DossierId = dossierId, EtatExercice = FiltreEtatExercice.AExercer };
                var liste1ExerciceActif =
                    provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                            .ChargerListeExercice(filtre);
                resultat.Merge(liste1ExerciceActif);

                if (liste1ExerciceActif.IsSuccess && !liste1ExerciceActif.Value.IsNullOrEmpty())
                {
                    var principalExercice = liste1ExerciceActif.Value.First();
                    echangePrestUI.CriteresExercice.Exercice1Id = principalExercice.Id;
                    echangePrestUI.CriteresExercice.DateDebutExercice1 = principalExercice.DtDeb;
                    echangePrestUI.CriteresExercice.DateFinExercice1 = principalExercice.DtFin;
                    if (liste1ExerciceActif.Value.HasMoreOneElement())
                    {
                        var exercice2 = liste1ExerciceActif.Value.Last();
                        echangePrestUI.CriteresExercice.Exercice2Id = exercice2.Id;
                        echangePrestUI.CriteresExercice.DateDebutExercice2 = exercice2.DtDeb;
                        echangePrestUI.CriteresExercice.DateFinExercice2 = exercice2.DtFin;
                    }
                }

				// Deletion and lock flags for both exercises are cleared last, after the exercise
				// selection, so none of them starts checked for an individual exchange. These
				// lines run only inside the success branch.
				echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee = false;
				echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice1Coche = false;

				echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice2Cochee = false;
				echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice2Coche = false;
			}
            return resultat;

        }

        /// <summary>
        /// Chargement de l'agrégat.
        /// </summary>
        /// <param name="dossierId">Dossier Id.</param>
        /// <returns>Résultat métier.</returns>
        private BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> ChargerPrefGenerale(Guid dossierId)
        {
            // Builds a single-dossier preference context for the given dossier, with both
            // EstDossierCourantEtalon and EstDossierCourantEtalonStandard false. It then returns
            // the preference value aggregate loaded through IPrefGeneraleService for that context
            // and dossier.
            ContextePreference contexte = new ContextePreference();
            contexte.IdDossierCourant = dossierId;
            contexte.EstDossierCourantEtalon = false;
            contexte.EstDossierCourantEtalonStandard = false;
            contexte.ModeFonctionnement = ModeFonctionnementPreference.MonoDossier;
            return ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerAggregatPreferenceValeur(contexte, dossierId);
        }

        /// <summary>
        /// Initialisation de la définiton pour les formats WWZ et COFTW.
        /// </summary>
        /// <param name="definition">Définition du format WWZ et COFTW.</param>
        /// <param name="contexte">Le context.</param>
        private static void InitialiserDefinitionFormatWWZEtCOFTW(DefinitionEchangePrestBase definition, IObjectProvider contexte)
        {
            // Fills the fields shared by the WWZ and COFTW definitions. The dossier, company,
            // domain and currency come from the static default UI context, and account sizes and
            // dossier kind come from the current-dossier context. Both COFTW builders then
            // overwrite DossierId with the UI model's dossier.
            definition.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            definition.EntrepriseId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            definition.EstVersionPrestataire = EchangeManagerBase.EstVersionPrestataire;
            definition.DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine;
            // Account number and third-party radical lengths come from the current-dossier context
            // object, which is requested again for each field.
            definition.TailleNumeroCompte =
                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;
            definition.TailleRadicalTiers =
                contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers;
            // The GC and standard-dossier flags are both derived from the current dossier object
            // of that context, not from any dossier id held by the UI model.
            definition.EstDossierGC =
                DossierRules.EstDossierGC(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant);
            definition.EstDossierEtalon =
                EstDossierEtalon(contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant);
            definition.CodeDeviseCourante = UIContextBase<EntreeComptaUIContext>.DefaultContext.DeviseParDefautId;
        }

        /// <summary>
        /// Initialisation de la base de la définition V13.
        /// </summary>
        /// <param name="echangePrestUI">EchangePrest.</param>
        /// <param name="contexte">Contexte.</param>
        /// <returns>Définition du format WWZ.</returns>
        private static DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZBase(EchangesPrestUI echangePrestUI, IObjectProvider contexte)
        {
            // Builds the V13 (WWZ) part that the individual and provider paths share. The code
            // dossier comes from the default UI context, while the label, selections and lock
            // flags come from the UI model.
            var definition = new DefinitionFormatV13EchangePrest();
            InitialiserDefinitionFormatWWZEtCOFTW(definition, contexte);
            definition.CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;
            definition.LibelleDossier = echangePrestUI.LibelleDossier;
            definition.EnvoyerParamCloture = echangePrestUI.CriteresExercice.EstDeclenchementClotureClientCoche;
            definition.ListeJournalId = echangePrestUI.CriteresSelectionFiltres.ListeIdJournauxSelectionnes;
            definition.EstEcrituresSelectionne = echangePrestUI.CriteresSelectionFiltres.EstEcrituresSelectionne;
            definition.EstTiersSelectionne = echangePrestUI.CriteresSelectionFiltres.EstTiersSelectionne;
            // Stocks follow module availability here. InitialiserDefinitionFormatWWZDepuisPrest
            // later replaces this with the user's EstStocksCoche, and the individual path sets it
            // from availability again.
            definition.EstStocksSelectionne = echangePrestUI.ModulesComplementaires.EstModuleStockDisponible;
            // Activity tables are always excluded from this definition.
            definition.EstTableauxActiviteSelectionne = false;
            definition.VerrouillageMvtExo1 = echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice1Coche;
            definition.VerrouillageMvtExo2 = echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice2Coche;
            // EstRevisionDemande is only ever set to true here. When ObjectifEchange is false, the
            // newly created definition keeps its own default.
            if (echangePrestUI.ObjectifEchange)
            {
                    definition.EstRevisionDemande = true;
            }
            // Entry models, analytic parameters and analytic assignments on entries are always
            // requested at this stage. The provider path may later override the entry-model flag
            // from its checkbox.
            definition.EstModelesEcrituresSelectionne = true;
            definition.EstParametrageAnalytiqueSelectionne = true;
            definition.EstAffectationAnalytiqueEcritureSelectionnee = true;
            definition.EstDocumentsAssociesSelectionne = echangePrestUI.ModulesComplementaires.EstDocumentsAssociesCoche;
            definition.TypeDocumentsGEDEnvoyes = echangePrestUI.DocumentsAssocies;

            // General preferences are loaded for definition.DossierId, that is, the default UI
            // context's dossier. A failed load, a null value or a null JnlGestion or
            // DocumentsEnLigne leaves GereGestion and EstPfdActive at their defaults, and no error
            // is reported.
            BusinessResult<CO_PrefGenerale> resPrefGenerale = contexte.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(definition.DossierId);

            if (resPrefGenerale.IsSuccess && resPrefGenerale.Value != null)
            {
                if (resPrefGenerale.Value.JnlGestion.HasValue)
                {
                    definition.GereGestion = resPrefGenerale.Value.JnlGestion.Value;
                }
                if (resPrefGenerale.Value.DocumentsEnLigne.HasValue)
                {
                    definition.EstPfdActive = resPrefGenerale.Value.DocumentsEnLigne.Value;
                }
            }

            // CstEchangePrest.VersionFichier must be a string that System.Version can parse, such
            // as a dotted major.minor form. Otherwise the Version constructor throws.
            definition.VersionFichier = new Version(CstEchangePrest.VersionFichier);

            // Called after every other field is set, so the completion step works on a fully
            // populated definition.
            GestionnaireDefinitionEchangeRules.CompleterEnvoiDefinitionPourDonneesParametrees(definition);
            return definition;
        }

        /// <summary>
        /// Initialiser la définition du format COFTW de l'envoi d'un échange prestataire.
        /// </summary>
        /// <param name="echangePrestUI">EchangePrest.</param>
        /// <param name="contexte">Le context.</param>
        /// <param name="typeAppelant">le type d'appelant.</param>
        /// <returns>Définition du format COFTW.</returns>
        public virtual DefinitionFormatCOFTWEchangePrest InitialiserDefinitionFormatCOFTW(
            EchangesPrestUI echangePrestUI, IObjectProvider contexte, TypeAppelantEchange typeAppelant)
        {
            // Builds the standalone COFTW definition from the user's advanced choices (encoding,
            // modifiable flags, transfer mode). InitialiserDefinitionFormatCOFTWPourFormatWWZ, by
            // contrast, fixes most of these values.
            var definition = new DefinitionFormatCOFTWEchangePrest();
            InitialiserDefinitionFormatWWZEtCOFTW(definition, contexte);
            definition.CodeDossier = echangePrestUI.CodeDossier;
            definition.TypeEncodage = echangePrestUI.CriteresAvances.TypeCaracteres;
            definition.LibelleDossier = echangePrestUI.LibelleDossier;
            definition.DossierId = echangePrestUI.DossierId;
            // Deleting the recipient's exercise 1 entries is never requested when the caller is
            // the client, whatever the checkbox says. For other callers the checkbox value passes
            // through.
            definition.EstSuppressionEcrituresDestinataireExercice1Cochee =
                typeAppelant != TypeAppelantEchange.Client && echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee;
            definition.ListeJournalId = echangePrestUI.CriteresSelectionFiltres.ListeIdJournauxSelectionnes;
            definition.Destinataire = echangePrestUI.Destinataire;
            definition.EstParametrageAnalytiqueSelectionnePourEnvoi =
                echangePrestUI.CriteresAvances.EstParametrageAnalytiqueSelectionne;
            definition.EstParametrageAnalytiqueModifiable =
                echangePrestUI.CriteresAvances.EstParametrageAnalytiqueModifiable;
            definition.EstComptesModifiable = echangePrestUI.CriteresAvances.EstComptesModifiable;
            definition.EstEclaterProrataModifiable =
                echangePrestUI.CriteresAvances.EstEclaterProrataModifiabe;
            definition.EstJournauxModifiable = echangePrestUI.CriteresAvances.EstJournauxModifiable;
            definition.EstTvaModifiable = echangePrestUI.CriteresAvances.EstTvaModifiable;
            // EstTransfertANouveauxDemandee is taken from the advanced criteria's
            // EstTransfertANouveauxModifiable flag, which the page initialiser sets to true.
            definition.EstTransfertANouveauxDemandee = echangePrestUI.CriteresAvances.EstTransfertANouveauxModifiable;
            definition.Exercice1Id = echangePrestUI.CriteresExercice.Exercice1Id;
            // DateDebutExercice1 and DateFinExercice1 are read through .Value, so both must be set
            // before calling. A null here throws InvalidOperationException.
            definition.DateDebutExercice1 = echangePrestUI.CriteresExercice.DateDebutExercice1.Value;
            definition.DateFinExercice1 = echangePrestUI.CriteresExercice.DateFinExercice1.Value;
            // An open-ended modification filter is completed with the SQL date bounds. Only a
            // start date gives the range from that date to SqlMaxValue, and only an end date gives
            // SqlMinValue to that date. With no date at all, the definition's filter fields are
            // left as they are.
            if (echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre != null ||
                echangePrestUI.CriteresSelectionFiltres.DateFinFiltre != null)
            {
                definition.DateDebutFiltre = echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre ??
                                                 Lanlavik.DateHelper.SqlMinValue;
                definition.DateFinFiltre = echangePrestUI.CriteresSelectionFiltres.DateFinFiltre ??
                                                 Lanlavik.DateHelper.SqlMaxValue;
            }
            // MAJDatesFiltre runs after the filter bounds are filled, on the definition alone.
            MAJDatesFiltre(definition);
            definition.EstComptesTvaJournauxSelectionne = echangePrestUI.CriteresAvances.EstComptesTvaJournauxSelectionne;
            definition.EstCommentaireCoche = echangePrestUI.CriteresAvances.EstCommentairesSelectionne;
            definition.EstAutresDonneesCptSelectionne = echangePrestUI.CriteresAvances.EstAutresDonneesCptSelectionne;
            definition.TypeEcrituresATransferer = echangePrestUI.TypeEcrituresATransferer;
            definition.EstEcrituresSelectionne = echangePrestUI.CriteresAvances.EstEcrituresSelectionne;
            definition.EstLettrageSelectionne = echangePrestUI.CriteresSelectionFiltres.EstLettrageSelectionne;
            // Pointing is always requested in this format, regardless of the model's
            // EstPointageSelectionne.
            definition.EstPointageSelectionne = true;
            return definition;
        }

        /// <summary>
        /// Initialiser la définition du format COFTW de l'envoi d'un échange prestataire pour le format WWZ.
        /// </summary>
        /// <param name="echangePrestUI">EchangePrest.</param>
        /// <param name="contexte">Le context.</param>
        /// <returns>Définition du format COFTW pour le format WWZ.</returns>
        public virtual DefinitionFormatCOFTWEchangePrest InitialiserDefinitionFormatCOFTWPourFormatWWZ(
            EchangesPrestUI echangePrestUI, IObjectProvider contexte)

        {
            // Builds the COFTW definition carried inside a WWZ exchange. Encoding is forced to
            // ANSI. Analytic parameters are sent but not modifiable. Accounts and journals are
            // modifiable, VAT is not. Opening-balance transfer, comments and other account data
            // are always requested.
            var definition = new DefinitionFormatCOFTWEchangePrest();
            InitialiserDefinitionFormatWWZEtCOFTW(definition, contexte);
            definition.CodeDossier = echangePrestUI.CodeDossier;
            definition.TypeEncodage = TypeCaracteres.ANSI;
            definition.LibelleDossier = echangePrestUI.LibelleDossier;
            definition.DossierId = echangePrestUI.DossierId;
            // There is no check on the caller here, unlike the standalone COFTW builder, so the
            // exercise 1 deletion checkbox always passes through.
            definition.EstSuppressionEcrituresDestinataireExercice1Cochee =
                echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee;
            definition.ListeJournalId = echangePrestUI.CriteresSelectionFiltres.ListeIdJournauxSelectionnes;
            definition.Exercice1Id = echangePrestUI.CriteresExercice.Exercice1Id;
            // Exercise 2 is carried with its id and nullable dates, whereas the standalone COFTW
            // definition carries only exercise 1.
            definition.Exercice2Id = echangePrestUI.CriteresExercice.Exercice2Id;
            definition.Destinataire = echangePrestUI.Destinataire;
            definition.EstParametrageAnalytiqueSelectionnePourEnvoi = true;
            definition.EstParametrageAnalytiqueModifiable = false;
            definition.EstComptesModifiable = true;
            definition.EstEclaterProrataModifiable =
                echangePrestUI.CriteresAvances.EstEclaterProrataModifiabe;
            definition.EstJournauxModifiable = true;
            definition.EstTvaModifiable = false;
            definition.EstTransfertANouveauxDemandee = true;
            // Exercise 1 dates are read through .Value and must be set. Exercise 2 dates are
            // copied as nullable values and may be absent.
            definition.DateDebutExercice1 = echangePrestUI.CriteresExercice.DateDebutExercice1.Value;
            definition.DateFinExercice1 = echangePrestUI.CriteresExercice.DateFinExercice1.Value;
            definition.DateDebutExercice2 = echangePrestUI.CriteresExercice.DateDebutExercice2;
            definition.DateFinExercice2 = echangePrestUI.CriteresExercice.DateFinExercice2;
            definition.VerrouillageMvtExo1 = echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice1Coche;
            definition.VerrouillageMvtExo2 = echangePrestUI.CriteresExercice.EstVerrouillageMouvementsEnvoyesExercice2Coche;

            // Same completion as the other builders: a single filter bound is paired with the SQL
            // minimum or maximum date, and no bound leaves the filter fields as they are.
            if (echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre != null ||
                echangePrestUI.CriteresSelectionFiltres.DateFinFiltre != null)
            {
                definition.DateDebutFiltre = echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre ??
                                                 Lanlavik.DateHelper.SqlMinValue;
                definition.DateFinFiltre = echangePrestUI.CriteresSelectionFiltres.DateFinFiltre ??
                                                 Lanlavik.DateHelper.SqlMaxValue;
            }
            MAJDatesFiltre(definition);
            definition.EstComptesTvaJournauxSelectionne = true;
            definition.EstCommentaireCoche = true;
            definition.EstAutresDonneesCptSelectionne = true;
            // Entries are sent in Modification mode, whereas the standalone COFTW definition uses
            // the mode stored in the UI model (Consultation by default).
            definition.TypeEcrituresATransferer = TypeEcrituresATransferer.Modification;
            definition.EstEcrituresSelectionne = echangePrestUI.CriteresSelectionFiltres.EstEcrituresSelectionne;
            definition.EstLettrageSelectionne = echangePrestUI.CriteresSelectionFiltres.EstLettrageSelectionne;
            definition.EstPointageSelectionne = echangePrestUI.CriteresSelectionFiltres.EstPointageSelectionne;
            return definition;
        }

        /// <summary>
        /// Initialiser la définition du format WWZ de l'envoi d'un échange individuel.
        /// </summary>
        /// <param name="echangePrestUI">EchangePrest.</param>
        /// <param name="contexte">Le context.</param>
        /// <param name="estEchangeAvec1260">Indique si l'échange est pour du 1260.</param>
        /// <returns>Définition du format COFTW.</returns>
        public virtual DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZDepuisIndiv(
            EchangesPrestUI echangePrestUI, IObjectProvider contexte, bool estEchangeAvec1260)
        {
            // Starts from the common WWZ base. It then takes exercises either from the UI model
            // (estEchangeAvec1260 true, exercise 1 only) or from the dossier's AExercer exercises,
            // and writes the chosen exercises back into echangePrestUI.CriteresExercice so the
            // wizard shows what is sent.
            var definition = InitialiserDefinitionFormatWWZBase(echangePrestUI, contexte);
            if (estEchangeAvec1260)
            {
                // Only exercise 1 is sent. If the reload fails or finds nothing, the code and
                // dates stay unset on the definition, and the model's exercise 2 fields are not
                // cleared either.
                definition.Exercice1Id = echangePrestUI.CriteresExercice.Exercice1Id;
                definition.EstExercice2Selectionne = false;
                var exercice1Result =
                    contexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(
                        echangePrestUI.DossierId, echangePrestUI.CriteresExercice.Exercice1Id);
                if (exercice1Result.IsSuccess && exercice1Result.Value != null)
                {
                    definition.CodeExercice1 = exercice1Result.Value.Code;
                    definition.DateDebutExercice1 = exercice1Result.Value.DtDeb;
                    definition.DateFinExercice1 = exercice1Result.Value.DtFin;

                    // Copies the freshly loaded dates back into the model and clears exercise 2,
                    // so the wizard reflects a single-exercise exchange.
                    echangePrestUI.CriteresExercice.DateDebutExercice1 = definition.DateDebutExercice1;
                    echangePrestUI.CriteresExercice.DateFinExercice1 = definition.DateFinExercice1;

                    echangePrestUI.CriteresExercice.Exercice2Id = null;
                    echangePrestUI.CriteresExercice.DateDebutExercice2 = null;
                    echangePrestUI.CriteresExercice.DateFinExercice2 = null;
                }
            }
            else
            {
                // Same rule as InitialiserVPDIndivEchangePrestUI: the first AExercer exercise
                // becomes exercise 1, and the last one becomes exercise 2 when there are at least
                // two. With exactly one, EstExercice2Selectionne is set to false.
                var filtre = new FiltreExercice
                {
                    DossierId = definition.DossierId,
                    EtatExercice = FiltreEtatExercice.AExercer
                };
                var exercicesActifs =
                    contexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(filtre);
                if (exercicesActifs.IsSuccess && !exercicesActifs.Value.IsNullOrEmpty())
                {
                    var premierExercice = exercicesActifs.Value.First();
                    definition.CodeExercice1 = premierExercice.Code;
                    definition.Exercice1Id = premierExercice.Id;
                    definition.DateDebutExercice1 = premierExercice.DtDeb;
                    definition.DateFinExercice1 = premierExercice.DtFin;
                    if (exercicesActifs.Value.HasMoreOneElement())
                    {
                        var deuxiemeExercice = exercicesActifs.Value.Last();
                        definition.CodeExercice2 = deuxiemeExercice.Code;
                        definition.Exercice2Id = deuxiemeExercice.Id;
                        definition.DateDebutExercice2 = deuxiemeExercice.DtDeb;
                        definition.DateFinExercice2 = deuxiemeExercice.DtFin;
                        definition.EstExercice2Selectionne = true;
                    }
                    else
                    {
                        definition.EstExercice2Selectionne = false;
                    }

                    // Written back only when exercises were found. With an empty or failed list
                    // the definition has no exercise 1 id, and the model keeps its previous
                    // exercise values.
                    echangePrestUI.CriteresExercice.Exercice1Id = definition.Exercice1Id;
                    echangePrestUI.CriteresExercice.DateDebutExercice1 = definition.DateDebutExercice1;
                    echangePrestUI.CriteresExercice.DateFinExercice1 = definition.DateFinExercice1;
                    echangePrestUI.CriteresExercice.Exercice2Id = definition.Exercice2Id;
                    echangePrestUI.CriteresExercice.DateDebutExercice2 = definition.DateDebutExercice2;
                    echangePrestUI.CriteresExercice.DateFinExercice2 = definition.DateFinExercice2;
                }
            }


            // Loans, contracts, supplies, stocks and fixed assets follow module availability
            // rather than user checkboxes. Lettering is always on, and pointing is limited to
            // TypePointageTransfere.DernierePeriode.
            definition.EstEmpruntsSelectionne = echangePrestUI.ModulesComplementaires.EstModuleEmpruntDisponible;
            definition.EstContratsSelectionne = echangePrestUI.ModulesComplementaires.EstModuleContratDisponible;
            definition.EstAvecLettrageSelectionne = true;
            definition.EstAvecPointageSelectionne = TypePointageTransfere.DernierePeriode;
            definition.EstApprovisionnementsSelectionne = echangePrestUI.ModulesComplementaires.EstModuleStockDisponible;
            definition.EstStocksSelectionne = echangePrestUI.ModulesComplementaires.EstModuleStockDisponible;
            definition.EstImmobilisationsSelectionne = echangePrestUI.ModulesComplementaires.EstModuleImmoDisponible;

            definition.EstSituationsSelectionne = true;

            // Collects the ids of exercise 1 periods flagged EstSituation, and below appends those
            // of exercise 2. Example: if exercise 1 has periods P1 and P2 with only P2 a
            // situation, and exercise 2 has situation P5, the list ends as P2 then P5. The list
            // stays null when no situation exists.
            var periodesSituationResult =
                contexte.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerListePeriodeExercice(
                    definition.DossierId, definition.Exercice1Id);

            if (periodesSituationResult.IsSuccess &&
                !periodesSituationResult.Value.IsNullOrEmpty())
            {
                var periodesSituation =
                    periodesSituationResult.Value.Where(p => p.EstSituation);

                if (!periodesSituation.IsNullOrEmpty())
                {
                    definition.ListeSituationId = periodesSituation.Select(p => p.Id).ToList();
                }
            }

            // ListeSituationId may still be null here if exercise 1 had no situation period, which
            // is why it is created lazily before AddRange.
            if (definition.Exercice2Id != null)
            {
                var periodesSituationResult2 =
                    contexte.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerListePeriodeExercice(
                        definition.DossierId, definition.Exercice2Id.Value);

                if (periodesSituationResult2.IsSuccess &&
                    !periodesSituationResult2.Value.IsNullOrEmpty())
                {
                    var periodesSituation =
                        periodesSituationResult2.Value.Where(p => p.EstSituation);

                    if (!periodesSituation.IsNullOrEmpty())
                    {
                        if (definition.ListeSituationId == null)
                        {
                            definition.ListeSituationId = new List<Guid>();
                        }

                        definition.ListeSituationId.AddRange(periodesSituation.Select(p => p.Id));
                    }
                }
            }
            // The declaration helper below clears this list first, so the list must be non-null
            // before the call.
            if (definition.ListeDeclarationTvaSelectionnees == null)
            {
                definition.ListeDeclarationTvaSelectionnees = new List<DeclarationTVAEchangesPrest>();
            }
            InitialiserDefinitionFormatWWZDepuisIndivPartieDeclTVA(contexte, definition);
            return definition;
        }

        /// <summary>
        ///<para> Initialise la partie se rapportant aux déclarations de TVA de la définition de format WWZ depuis le module IndiV.</para>
        /// </summary>
        /// <param name="contexte">
        /// <para> le contexte de l'application.</para>
        /// </param>
        /// <param name="definition">
        /// <para> la définition de format à initialiser.</para>
        /// </param>
        private static void InitialiserDefinitionFormatWWZDepuisIndivPartieDeclTVA(IObjectProvider contexte,
                                                                                  DefinitionFormatV13EchangePrest definition)
        {
            // Starting from an empty list keeps repeated calls on the same definition from
            // accumulating declarations.
            definition.ListeDeclarationTvaSelectionnees.Clear();
            var listeDeclarations =
                contexte.InstanceFor<DeclarationTVADataProvider>(DeclarationTVADataProvider.Description)
                        .ChargerDeclarationsEntreprise(
                            definition.DossierId);
            // A failed or null load leaves the list empty and EstDeclarationsTvaSelectionne
            // unchanged.
            if (listeDeclarations.IsSuccess && listeDeclarations.Value != null)
            {
                foreach (DeclarationTVA decl in listeDeclarations.Value)
                {
                    // Once the double negation is unfolded, a declaration is kept when its date
                    // lies in [DateDebutExercice1, DateFinExercice1], or in [DateDebutExercice2,
                    // DateFinExercice2] when both exercise 2 dates exist. Bounds are inclusive.
                    // Example: with exercise 1 on days 1 to 365 and no exercise 2, a declaration
                    // on day 365 is kept and one on day 366 is dropped.
                    if (!((!decl.DateDeclaration.IsGreaterThanOrEqualTo(definition.DateDebutExercice1)
                           || !decl.DateDeclaration.IsLessThanOrEqualTo(definition.DateFinExercice1))
                          &&
                          (!definition.DateDebutExercice2.HasValue
                           || !decl.DateDeclaration.IsGreaterThanOrEqualTo(definition.DateDebutExercice2.Value)
                           || !definition.DateFinExercice2.HasValue
                           || !decl.DateDeclaration.IsLessThanOrEqualTo(definition.DateFinExercice2.Value))))
                    {
                        definition.ListeDeclarationTvaSelectionnees.Add(
                            GestionnaireDefinitionEchangeRules.ConstruireDeclarationTVAEchangesPrest(decl));
                        // The flag is set as soon as one declaration qualifies and is never reset
                        // to false in this loop.
                        definition.EstDeclarationsTvaSelectionne = true;
                    }
                }

                // After the loop, the list is sorted by declaration date, so its order does not
                // depend on the provider's order.
                definition.ListeDeclarationTvaSelectionnees =
                    definition.ListeDeclarationTvaSelectionnees.OrderBy(decl => decl.DateDeclaration).ToList();
            }
        }

        /// <summary>
        /// Initialiser la définition du format WWZ de l'envoi d'un échange standard prestataire.
        /// </summary>
        /// <param name="echangePrestUI">EchangePrest.</param>
        /// <param name="contexte">Le context.</param>
        /// <returns>Définition du format COFTW.</returns>
        public virtual DefinitionFormatV13EchangePrest InitialiserDefinitionFormatWWZDepuisPrest(
            EchangesPrestUI echangePrestUI, IObjectProvider contexte)
        {
            // Provider path: exercises come from the UI model as the user chose them, not from the
            // AExercer list, and module selections come from the user's checkboxes instead of
            // module availability.
            var definition = InitialiserDefinitionFormatWWZBase(echangePrestUI, contexte);
            InitialiserInfosExerciceDefinitionFormatWWZDepuisPrest(echangePrestUI, contexte, definition);
            // Deleting the recipient's entries is requested per exercise directly from the two
            // checkboxes, with no check on the caller.
            definition.EstSuppressionEcrituresExercice1Demandee = echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee;
            definition.EstSuppressionEcrituresExercice2Demandee = echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice2Cochee;
            // The modification filter is completed with the SQL bounds exactly as in the COFTW
            // builders.
            if (echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre != null ||
                echangePrestUI.CriteresSelectionFiltres.DateFinFiltre != null)
            {
                definition.DateDebutFiltre = echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre ??
                                                 Lanlavik.DateHelper.SqlMinValue;
                definition.DateFinFiltre = echangePrestUI.CriteresSelectionFiltres.DateFinFiltre ??
                                                 Lanlavik.DateHelper.SqlMaxValue;
            }
            MAJDatesFiltre(definition);
            // Situations are passed only when their box is checked. Otherwise ListeSituationId and
            // EstSituationsSelectionne keep the values the base builder left.
            if (echangePrestUI.ModulesComplementaires.EstSituationsCoche)
            {
                definition.ListeSituationId = echangePrestUI.ModulesComplementaires.Situations;
                definition.EstSituationsSelectionne = echangePrestUI.ModulesComplementaires.EstSituationsCoche;
            }
            definition.EstEmpruntsSelectionne = echangePrestUI.ModulesComplementaires.EstEmpruntsCoche;
            definition.EstContratsSelectionne = echangePrestUI.ModulesComplementaires.EstContratsCoche;
            definition.EstStocksSelectionne = echangePrestUI.ModulesComplementaires.EstStocksCoche;
            definition.EstAvecLettrageSelectionne = echangePrestUI.CriteresSelectionFiltres.EstLettrageSelectionne;
            definition.EstModelesEcrituresSelectionne = echangePrestUI.ModulesComplementaires.EstModelesEcrituresCoche;
            definition.EstImmobilisationsSelectionne = echangePrestUI.ModulesComplementaires.EstImmobilisationsCoche;
            definition.EstStocksSelectionne = echangePrestUI.ModulesComplementaires.EstStocksCoche;
            definition.EstApprovisionnementsSelectionne = echangePrestUI.ModulesComplementaires.EstApprovisionnementsCoche;
            // The user's chosen declarations, the pointing choice and the declarations checkbox go
            // to AlimenterPointageEtDeclarationTVA. The result is then sorted by date, which
            // requires ListeDeclarationTvaSelectionnees to be non-null after that call.
            AlimenterPointageEtDeclarationTVA(definition, echangePrestUI.ModulesComplementaires.ListeDeclarationTVA,
                                              echangePrestUI.CriteresSelectionFiltres.EstPointageSelectionne,
                                              echangePrestUI.ModulesComplementaires.EstDeclarationsTVACoche, contexte);
            definition.ListeDeclarationTvaSelectionnees =
                definition.ListeDeclarationTvaSelectionnees.OrderBy(decl => decl.DateDeclaration).ToList();



            // When the definition carries its exchange-info object, the collaborator is the
            // default context's collaborator if one is set, otherwise the logged-in user id.
            if (definition.InfoEchangeBramerio != null)
            {
                if (UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur.IsNullOrEmpty() != true)
                {
                    definition.InfoEchangeBramerio.CollaborateurId =
                        UIContextBase<EntreeComptaUIContext>.DefaultContext.IdCollaborateur.Value;
                }
                else
                {
                    definition.InfoEchangeBramerio.CollaborateurId =
                        UIContextBase<EntreeComptaUIContext>.DefaultContext.UtilisateurId;
                }
            }
            return definition;
        }

        /// <summary>
        /// Permet d'initialiser les informations des exercices pour la création de la définition du format WWZ si la création de l'échange a été démarrée depuis Prestataire.
        /// </summary>
        /// <param name="echangePrestUI">L'Échange Standard Prestataire.</param>
        /// <param name="contexte">Le context à utiliser.</param>
        /// <param name="definition">Définition dont il faut initialiser les informations.</param>
        private static void InitialiserInfosExerciceDefinitionFormatWWZDepuisPrest(EchangesPrestUI echangePrestUI, IObjectProvider contexte, DefinitionFormatV13EchangePrest definition)
        {
            // Only the exercise codes are loaded from storage. Ids, dates and the exercise 2 flag
            // are copied from the UI criteria. A failed load leaves a code unset and is not
            // reported to the caller.
            var exercice1Result =
                    contexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(
                    echangePrestUI.DossierId, echangePrestUI.CriteresExercice.Exercice1Id);
            if (exercice1Result.IsSuccess && exercice1Result.Value != null)
            {
                definition.CodeExercice1 = exercice1Result.Value.Code;
            }
            // Exercise 2 is looked up only when its id passes the IsNullOrEmpty test. Its code is
            // set only when that load succeeds with a value.
            if (!echangePrestUI.CriteresExercice.Exercice2Id.IsNullOrEmpty())
            {
                var exercice2Result =
                    contexte.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(
                    echangePrestUI.DossierId, echangePrestUI.CriteresExercice.Exercice2Id.Value);
                if (exercice2Result.IsSuccess && exercice2Result.Value != null)
                {
                    definition.CodeExercice2 = exercice2Result.Value.Code;
                }
            }
            // Exercise 1 dates are read through .Value and must be set, while exercise 2 dates are
            // copied as nullable values.
            definition.DateDebutExercice1 = echangePrestUI.CriteresExercice.DateDebutExercice1.Value;
            definition.DateFinExercice1 = echangePrestUI.CriteresExercice.DateFinExercice1.Value;
            definition.DateDebutExercice2 = echangePrestUI.CriteresExercice.DateDebutExercice2;
            definition.DateFinExercice2 = echangePrestUI.CriteresExercice.DateFinExercice2;
            definition.EstExercice2Selectionne = echangePrestUI.CriteresExercice.EstExercice2Selectionne;
            definition.Exercice1Id = echangePrestUI.CriteresExercice.Exercice1Id;
            definition.Exercice2Id = echangePrestUI.CriteresExercice.Exercice2Id;
        }

        /// <summary>
        /// Valide qu'un échange demandant la déclaration de TVA ne comporte pas de filtre sur journal/date/écriture soldée.
        /// Si le journal ou la date est filtré, le filtre est ignoré après confirmation de l'utilisateur.
        /// </summary>
        /// <param name="echangePrestUI">Doit comporter des critères de filtre cohérent avec le critère choisi.</param>
        /// <returns>True si l'échange peut être validé, False sinon.</returns>
        public static bool ValiderEchangeDeclarationTVA(EchangesPrestUI echangePrestUI)
        {
            // Sending VAT declarations conflicts with three settings: entries not selected, a
            // specific journal selection, or any modification date bound. Any one of them triggers
            // the confirmation.
            if (echangePrestUI.ModulesComplementaires.EstDeclarationsTVACoche)
            {
                if (!echangePrestUI.CriteresSelectionFiltres.EstEcrituresSelectionne ||
                    echangePrestUI.CriteresSelectionFiltres.TypeSelectionJournaux == TypeSelectionJournaux.SelectionJournal ||
                    (echangePrestUI.CriteresSelectionFiltres.DateDebutFiltre != null || echangePrestUI.CriteresSelectionFiltres.DateFinFiltre != null))
                {
                    // il y a un conflit; demande confirmation de l'utilisateur pour mettre le filtre à valeur par défaut.
                    if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.ConfirmerEnvoiDeclaration"),
                                  System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.OK)
                    {
                        // On confirmation, the VAT declarations are dropped (checkbox cleared and
                        // chosen list emptied) while the filters stay as they are, and validation
                        // passes. ListeDeclarationTVA must be non-null here.
                        echangePrestUI.ModulesComplementaires.EstDeclarationsTVACoche = false;
                        echangePrestUI.ModulesComplementaires.ListeDeclarationTVA.Clear();
                    }
                    else
                    {
                        // Declining leaves the model unchanged and blocks the step.
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Supprime l'ensemble des sélections en cours concernant les dossiers étalons de la liste.
        /// </summary>
        /// <param name="modules">Sélection des modules complémentaires dont les dossiers étalons doivent être supprimés.</param>
        public virtual void ViderListeDossiersEtalonSelectionnes(ModulesComplementairesEchangesPrestUI modules)
        {
            // A null list stays null. Only the list content is removed, and the other module
            // selections are not touched.
            if (modules.ListeDossierEtalonId != null && modules.ListeDossierEtalonId.HasElement())
            {
                modules.ListeDossierEtalonId.Clear();
            }
        }

        /// <summary>
        /// Met à jour les informations de l'exercice 2 lorsque la date de fin de l'exercice 1 a été modifiée.
        /// </summary>
        /// <param name="echPrestUI">L'Échange Standard Prestataire.</param>
        /// <param name="exerciceInitialId">Id de l'exercice initialement sélectionné.</param>
        /// <param name="provider">Provider à utiliser pour appeler le service.</param>
        /// <param name="filtre">Filtre à utiliser pour charger les exercices</param>
        /// <param name="dateModifiee">Nouvelle date du dossier à utiliser</param>
        /// <param name="fournisseurDonneesExercice">Fournisseur de service d'exercice.</param>
        /// <returns>Résultat métier</returns>
        public BusinessResult MAJSuiteChangementDate1Fin(EchangesPrestUI echPrestUI, Guid exerciceInitialId, IObjectProvider provider,
            FiltreExercice filtre, DateTime dateModifiee, IFournisseurDonneesExercice fournisseurDonneesExercice)
        {
            var resultat = new BusinessResult();

            // First points exercise 1 to the exercise that contains the new date. Only if that
            // lookup succeeded is exercise 2 fully cleared, including its selected flag, so the
            // user must choose it again for the new exercise 1.
            var resDates = MAJSuiteChangementDate1DebutFin(echPrestUI.CriteresExercice, provider, filtre, dateModifiee);
            resultat.Merge(resDates);

            if (resultat.IsSuccess)
            {
                echPrestUI.CriteresExercice.Exercice2Id = null;
                echPrestUI.CriteresExercice.DateDebutExercice2 = null;
                echPrestUI.CriteresExercice.DateFinExercice2 = null;
                echPrestUI.CriteresExercice.EstExercice2Selectionne = false;

                var filtreExo = new FiltreExercice
                {
                    DossierId = filtre.DossierId,
                    ExerciceIdParDefaut = exerciceInitialId
                };

                // Loads the exercise containing the new date through the injected supplier, using
                // the caller's filter. If it differs from the initially selected exercise, the
                // journal selection is cleared and the recipient-deletion box is checked exactly
                // when that exercise is open. The same exercise keeps both unchanged.
                var exoResult = fournisseurDonneesExercice.ChargerExerciceParDate(filtre, dateModifiee);
                resultat.Merge(exoResult);

                if (exoResult.IsSuccess && exoResult.Value != null && exoResult.Value.Id != exerciceInitialId)
                {
                    // ListeIdJournauxSelectionnes must be non-null here;
                    // InitialiserVPDCommunesEnvoi creates it empty.
                    echPrestUI.CriteresSelectionFiltres.ListeIdJournauxSelectionnes.Clear();
                    echPrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee = exoResult.Value.EtatExerciceId == EtatExercice.Ouvert;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Met à jour les informations de l'exercice 1 lorsque la date de fin a été modifiée.
        /// </summary>
        /// <param name="criteresUI">Critères d'exercice.</param>
        /// <param name="provider">Provider à utiliser pour appeler le service.</param>
        /// <param name="filtre">Filtre à utiliser pour charger les exercices.</param>
        /// <param name="dateModifiee">Nouvelle date du dossier à utiliser.</param>
        /// <returns>Résultat métier</returns>
        public virtual BusinessResult MAJSuiteChangementDate1DebutFin(CriteresExerciceEchangesPrestUI criteresUI,
                                                                           IObjectProvider provider, FiltreExercice filtre, DateTime dateModifiee)
        {
            var resultat = new BusinessResult();

            // Only Exercice1Id changes. The dates in criteresUI are not touched, and when no
            // exercise contains the date the id stays as it was.
            var exoResult = provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, dateModifiee);
            resultat.Merge(exoResult);

            if (exoResult.IsSuccess && exoResult.Value != null)
            {
                criteresUI.Exercice1Id = exoResult.Value.Id;
            }

            return resultat;
        }

        /// <summary>
        /// Controle du CodeDossier.
        /// </summary>
        /// <param name="codeDossier">Code Dossier.</param>
        /// <returns>La validité de la saisie.</returns>
        public virtual BusinessResult ControlerCodeDossier(string codeDossier)
        {
            BusinessResult result = new BusinessResult();

            // A null or empty code adds a DonneeObligatoire error with the CodeDossierObligatoire
            // resource key. Any other code gives an empty successful result.
            if (codeDossier.IsNullOrEmpty())
            {
                result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire,
                    "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.CodeDossierObligatoire");
            }

            return result;
        }

        /// <summary>
        /// Permet de controler la validité de l'étape en cours de l'assistant de génération d'échange Prestataire
        /// </summary>
        /// <param name="echangesPrest">L'objet EchangePrestUI en cours d'initialisation/saisie.</param>
        /// <param name="provider">IObjectProvider permettant la récupération des dépendances.</param>
        /// <param name="step">L'étape actuelle de l'assistant</param>
        /// <param name="filtre">Le filtre d'exercice permettant de retrouver les bons exercices.</param>
        /// <param name="fournisseur">Fournisseur de dépendance de type IFournisseurDonneesExercice.</param>
        /// <returns>Le résultat métier qui informera de la validité de la page en cours.</returns>
        public BusinessResult<bool> ControlerChangementPageAssistant(EchangesPrestUI echangesPrest,
                                                                     IObjectProvider provider, WizardStep step,
                                                                     FiltreExercice filtre,
                                                                     IFournisseurDonneesExercice fournisseur)
        {
            // Dispatches on the wizard step id, comparing it with ids from three wizard modules,
            // so one rules instance serves the provider wizard, the other-software page and the
            // individual wizard. A null step or an unknown id yields an empty successful result
            // with the default value.
            BusinessResult<bool> result = new BusinessResult<bool>();
            if (step != null)
            {
                if (step.Id == AssistantEnvoiPrestEchangePrestModule.PageChoixTypeDestination)
                {
                    result.Merge(ControlerDestination(echangesPrest));

                }
                else if (step.Id == AssistantEnvoiPrestEchangePrestModule.PageSelectionInformations)
                {
                    // Page 3 checks the exercise dates, the modification dates and the journal
                    // selection, then reloads the journal list.
                    var resultSaisie = ControlerMAJChangementPage3Assistant(echangesPrest, provider, filtre, fournisseur);

                    result.Merge(resultSaisie);
                }
                else if (step.Id == AssistantEnvoiPrestEchangePrestModule.PageModulesComplementaires)
                {
                    // result is replaced rather than merged, so the service's boolean from the
                    // entry-existence check becomes the step's value. The WWZ flag excludes
                    // situation entries from that check.
                    result = ControlerExistenceEcriturePourIntervalle(echangesPrest, true);
                }
                else if (step.Id == AssistantEnvoiEchangePrestModuleBase.PageEtapeParametrageAutresLogiciels)
                {
                    // The checks run in order and stop at the first failure: destination, file
                    // name, page-3 dates and journals, then entry existence for COFTW
                    // (estFormatWWZ false). The last assignment replaces the accumulated result
                    // with the existence result.
                    result.Merge(ControlerDestination(echangesPrest));
                    if (result.IsSuccess)
                    {
                        result.Merge(ControlerNomFichier(echangesPrest));
                    }
                    if (result.IsSuccess)
                    {
                        result.Merge(ControlerMAJChangementPage3Assistant(echangesPrest, provider, filtre, fournisseur));
                    }
                    if (result.IsSuccess)
                    {
                        result = ControlerExistenceEcriturePourIntervalle(echangesPrest, false);
                    }
                }
                else if (step.Id == AssistantEnvoiIndivEchangePrestModule.PageDestination)
                {
                    // Individual wizard: the destination result becomes the step result, and the
                    // full journal list is loaded into the model only after a valid destination.
                    result = ControlerDestination(echangesPrest);
                    if (result.IsSuccess)
                    {
                        result.Merge(ChargerListeTousJournaux(echangesPrest, provider));
                    }
                }
            }
            return result;
        }


        /// <summary>
        /// Permet de controler le nom de fichier renseigné.
        /// </summary>
        /// <param name="echangesPrest">ViewModel contenant la destination.</param>
        /// <returns>Le résultat métier.</returns>
        public virtual BusinessResult ControlerNomFichier(EchangesPrestUI echangesPrest)
        {
            BusinessResult result = new BusinessResult();
            // An empty name adds a mandatory-data error. Otherwise each character from
            // Path.GetInvalidFileNameChars is tested, and the IsSuccess guard stops after the
            // first hit, so at most one "incorrect name" error is added. Example: "a:b.wwz" on
            // Windows gives one error for ':'.
            if (echangesPrest.NomFichier.IsNullOrEmpty())
            {
                result.AddError(() => echangesPrest.NomFichier, BusinessErrorKindsCompta.Common.DonneeObligatoire,
                                "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.NomFichierObligatoire");
            }
            else
            {
                foreach (char invalidFileNameChar in Path.GetInvalidFileNameChars())
                {
                    if (result.IsSuccess && echangesPrest.NomFichier.Contains(invalidFileNameChar))
                    {
                        result.AddError(() => echangesPrest.NomFichier, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                            "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.NomFichierIncorrect");

                    }
                }

            }
            return result;

        }

        /// <summary>
        /// Permet de controler la destination renseignée.
        /// </summary>
        /// <param name="echangesPrest">ViewModel contenant la destination.</param>
        /// <returns>Le résultat métier.</returns>
        public static BusinessResult<bool> ControlerDestination(EchangesPrestUI echangesPrest)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // Only directory destinations are checked. A hub destination returns an empty
            // successful result with the default value.
            if (echangesPrest.TypeDestinationEchange == TypeDestinationEchange.Repertoire)
            {
                if (echangesPrest.RepertoireDestination.IsNullOrEmpty())
                {

                    result.AddError(() => echangesPrest.RepertoireDestination,
                                    BusinessErrorKindsCompta.Common.DonneeObligatoire,
                                    "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.RepertoireObligatoire");
                }
                else if (Directory.Exists(echangesPrest.RepertoireDestination) == false)
                {
                    // A missing directory is created here as part of validation. IOException,
                    // UnauthorizedAccessException, NotSupportedException and ArgumentException
                    // each become an "incorrect directory" error that carries the exception
                    // message. Any other exception type propagates to the caller.
                    try
                    {
                        Directory.CreateDirectory(echangesPrest.RepertoireDestination);
                    }
                    catch (IOException e)
                    {
                        result.AddError(() => echangesPrest.RepertoireDestination,
                                        BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.RepertoireIncorrect", e.Message);
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        result.AddError(() => echangesPrest.RepertoireDestination,
                                        BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.RepertoireIncorrect", e.Message);
                    }
                    catch (NotSupportedException e)
                    {
                        result.AddError(() => echangesPrest.RepertoireDestination,
                                        BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.RepertoireIncorrect", e.Message);
                    }
                    catch (ArgumentException e)
                    {
                        result.AddError(() => echangesPrest.RepertoireDestination,
                                        BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                        "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.RepertoireIncorrect", e.Message);
                    }
                }
                else
                {
                    // The probe path is the directory, a backslash and a name from
                    // Path.GetRandomFileName. Only UnauthorizedAccessException on creation becomes
                    // an error, reported with the mandatory-data kind, and the finally block
                    // deletes the probe in every case.
                    var fichierTest = echangesPrest.RepertoireDestination + @"\" + Path.GetRandomFileName();
                    try
                    {
                        // Writing and deleting a probe file tests write access to an existing
                        // folder. The probe has a random name, so files already in the folder
                        // are left untouched.
                        File.Create(fichierTest).Close();
                    }
                    catch (UnauthorizedAccessException)
                    {
                        result.AddError(() => echangesPrest.RepertoireDestination,
                                        BusinessErrorKindsCompta.Common.DonneeObligatoire,
                                        "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.EcritureDansRepertoireImpossible");
                    }
                    finally
                    {
                        File.Delete(fichierTest);
                    }
                }


            }
            return result;
        }

        /// <summary>
        /// Controle l'existence d'une écriture pour l'intervalle d'exercices donné.
        /// </summary>
        /// <param name="echangesPrestUI">L'Échange Standard Prestaraire.</param>
        /// <param name="estFormatWWZ">Indique si le format est WWZ.</param>
        /// <returns>Résultat métier thèmatisé.</returns>
        private static BusinessResult<bool> ControlerExistenceEcriturePourIntervalle(EchangesPrestUI echangesPrestUI,
                                                                                     bool estFormatWWZ)
        {
            // Builds the entry-existence filter from both exercises' ranges, the situations, the
            // chosen journals and the analytic choice. The modification dates pass through
            // SetTimeToZero and SetTimeToMax so that each bound covers a whole day.
            var criteres = new FiltreEchangesPrest
                               {
                                   DateDebutFiltreExercice1 = echangesPrestUI.CriteresExercice.DateDebutExercice1,
                                   DateFinFiltreExercice1 = echangesPrestUI.CriteresExercice.DateFinExercice1,
                                   DateDebutFiltreExercice2 = echangesPrestUI.CriteresExercice.DateDebutExercice2,
                                   DateFinFiltreExercice2 = echangesPrestUI.CriteresExercice.DateFinExercice2,
                                   DateDebutModifEcri = echangesPrestUI.CriteresSelectionFiltres.DateDebutFiltre.SetTimeToZero(),
                                   DateFinModifEcri = echangesPrestUI.CriteresSelectionFiltres.DateFinFiltre.SetTimeToMax(),
                                   ListeSituationId = echangesPrestUI.ModulesComplementaires.Situations,
                                   ListeJournalId = echangesPrestUI.CriteresSelectionFiltres.ListeIdJournauxSelectionnes,
                                   EstEnvoiAnalytiqueDemande =
                                       echangesPrestUI.CriteresAvances.EstParametrageAnalytiqueSelectionne,
                                   EstEcritureSituationDemande = !estFormatWWZ
                               };

            // The service's BusinessResult<bool> is returned as is.
            // ControlerChangementPageAssistant uses it directly as the step result.
            return ServiceProviderHelper<IEcritureService>.Instance.ExisteEcriturePourDossierIntervalleDate(echangesPrestUI.DossierId, criteres);
        }

        /// <summary>
        /// Controle si l'un des éléments composant la page "Etape sélection informations à transférer" de l'assistant a été modifié et met les éléments à jour.
        /// </summary>
        /// <param name="echangesPrest">L'Échange Standard Prestataire.</param>
        /// <param name="provider">Provider à utiliser pour appeler le service.</param>
        /// <param name="filtre">Filtre qui sera utilisé pour le chargement des exercices.</param>
        /// <param name="fournisseur">Fournisseur de service d'exercice.</param>
        /// <returns>Résultat métier</returns>
        private static BusinessResult ControlerMAJChangementPage3Assistant(EchangesPrestUI echangesPrest, IObjectProvider provider, FiltreExercice filtre,
            IFournisseurDonneesExercice fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            // The checks run in sequence: exercise 1 start, then exercise 1 end, then exercise 2
            // end when an exercise 2 id is set. Each runs only if everything before it succeeded.
            // The exercise 2 start date is not checked separately. Each call receives both dates
            // and a TypeDateControlee naming the one under test.
            var result = ControlerDateDebutFin(echangesPrest, echangesPrest.CriteresExercice.Exercice1Id, filtre, echangesPrest.CriteresExercice.DateDebutExercice1,
                      echangesPrest.CriteresExercice.DateFinExercice1, provider, fournisseur, TypeDateControlee.DateDebutExercice1);
            resultat.Merge(result);

            if (resultat.IsSuccess)
            {
                var result1 = ControlerDateDebutFin(echangesPrest, echangesPrest.CriteresExercice.Exercice1Id, filtre, echangesPrest.CriteresExercice.DateDebutExercice1,
                                                    echangesPrest.CriteresExercice.DateFinExercice1, provider, fournisseur, TypeDateControlee.DateFinExercice1);
                resultat.Merge(result1);

                if (resultat.IsSuccess && !echangesPrest.CriteresExercice.Exercice2Id.IsNullOrEmpty())
                {
                    var result2 = ControlerDateDebutFin(echangesPrest, echangesPrest.CriteresExercice.Exercice2Id.Value, filtre, echangesPrest.CriteresExercice.DateDebutExercice2,
                                                echangesPrest.CriteresExercice.DateFinExercice2, provider, fournisseur, TypeDateControlee.DateFinExercice2);
                    resultat.Merge(result2);
                }
            }
            if (resultat.IsSuccess)
            {
                // Modification dates, then the journal selection, then the full journal load
                // follow, each only while no error has been recorded.
                var resultatDate =
                    ControlerDatesModification(
                                               echangesPrest);
                resultat.Merge(resultatDate);
                if (resultat.IsSuccess)
                {
                    var resultatJournaux =
                        ControlerListeJournauxSelectionnes(echangesPrest);
                    resultat.Merge(resultatJournaux);
                    if (resultat.IsSuccess)
                    {
                        // ChargerListeTousJournaux is called only when every check above passed,
                        // as the last step of the page 3 validation.
                        var resultat3 = ChargerListeTousJournaux(echangesPrest, provider);
                        resultat.Merge(resultat3);
                    }
                }
            }
            return resultat;

        }

        /// <summary>
        /// Méthode de sélection des mouvements à envoyer.
        /// </summary>
        /// <param name="listeMvtId">Liste des mouvement.</param>
        /// <param name="listeMvtControleId">Liste des mouvement présents au dossier.</param>
        /// <returns>Si la liste des mouvements à envoyer est correcte.</returns>
        public virtual bool ControlerSelectionMouvements(List<Guid> listeMvtId, List<Guid> listeMvtControleId)
        {
            // Returns the local mouvementInvalide. A null selection gives false and an empty
            // selection gives true. For a non-empty selection, a longer control list gives false.
            // A null control list gives true. A shorter or equal one gives true only when every
            // control id is in the selection. Examples: selection {A,B} with control {A,B} gives
            // true, with {A,C} false, with {A,B,C} false.
            bool mouvementInvalide = false;
            if (listeMvtId != null)
	        {
                if (listeMvtId.HasElement())
                {
                    if (listeMvtControleId == null || !listeMvtControleId.HasElement() ||
                        listeMvtControleId.Count <= listeMvtId.Count)
                    {
                        if (listeMvtControleId != null)
                        {
                            var differenceListeMvt = listeMvtControleId.Except(listeMvtId);
                            if (differenceListeMvt == null || !differenceListeMvt.HasElement())
                            {
                                mouvementInvalide = true;
                            }
                        }
                        else
                        {
                            mouvementInvalide = true;
                        }
                    }
                }
                else
                {
                    mouvementInvalide = true;
                }
	        }
            return mouvementInvalide;
        }

        /// <summary>
        /// Supprime les critères en lien avec l'exercice 2 de l'échange.
        /// </summary>
        /// <param name="criteresUI">Les critères d'exercice de l'échange.</param>
        public virtual void SupprimerCriteresExercice2(CriteresExerciceEchangesPrestUI criteresUI)
        {
            // Exercice2Id is set to Guid.Empty rather than null, and both exercise 2 checkboxes
            // are cleared along with its dates.
            criteresUI.Exercice2Id = Guid.Empty;
            criteresUI.DateDebutExercice2 = null;
            criteresUI.DateFinExercice2 = null;
            criteresUI.EstSuppressionEcrituresDestinataireExercice2Cochee = false;
            criteresUI.EstVerrouillageMouvementsEnvoyesExercice2Coche = false;
        }

        /// <summary>
        /// Initialise les valeurs par défaut de la page 3 (module analytique).
        /// </summary>
        /// <param name="modulecomp">Les critères des modules complémentaires.</param>
        public virtual void InitialiserCritereModuleAnalytique(ModulesComplementairesEchangesPrestUI modulecomp)
        {
            // Only the analytic parameter checkbox changes. The analytic assignment selection in
            // the filters is left as it is.
            modulecomp.EstParametrageAnalytiqueCoche = true;
        }

        /// <summary>
        /// Supprime les critères en lien avec la case à cocher à cliquer.
        /// </summary>
        /// <param name="modulecomp">Les critères des modules complémentaires.</param>
        public virtual void SupprimerCritereModuleAnalytique(ModulesComplementairesEchangesPrestUI modulecomp)
        {
            modulecomp.EstParametrageAnalytiqueCoche = false;
        }

        /// <summary>
        /// Initialise les valeurs par défaut de la page sélection des filtres.
        /// </summary>
        /// <param name="criteresFiltres">Les critères des filtres.</param>
        public virtual void InitialiserCriteresSelectionFiltres(CriteresSelectionFiltresEchangesPrestUI criteresFiltres)
        {
            // Only the journal selection mode is reset to all data. The journal list and the other
            // filter flags are untouched.
            criteresFiltres.TypeSelectionJournaux = TypeSelectionJournaux.SelectToutesDonnees;
        }

        /// <summary>
        /// Supprime les critères sous filtres en lien avec la case à cosher à décocher.
        /// </summary>
        /// <param name="criteresFiltres">Les critères des filtres.</param>
        public virtual void SupprimerCriteresSelectionFiltres(CriteresSelectionFiltresEchangesPrestUI criteresFiltres)
        {
            // Unchecking entries switches the mode to SelectionToutesEcritures, clears lettering,
            // pointing and analytic assignments, and then empties the journal list.
            criteresFiltres.TypeSelectionJournaux = TypeSelectionJournaux.SelectionToutesEcritures;
            criteresFiltres.EstLettrageSelectionne = false;
            criteresFiltres.EstPointageSelectionne = false;
            criteresFiltres.EstAffectationsAnalytiquesSelectionne = false;
            ViderListeJournauxSelectionnes(criteresFiltres);
        }

        /// <summary>
        /// Supprime l'ensemble des sélections en cours concernant les journaux de la liste.
        /// </summary>
        /// <param name="criteresFiltres">Les critères des filtres.</param>
        public virtual void ViderListeJournauxSelectionnes(CriteresSelectionFiltresEchangesPrestUI criteresFiltres)
        {
            // A null list stays null, and an already empty list is left as it is.
            if (criteresFiltres.ListeIdJournauxSelectionnes != null && criteresFiltres.ListeIdJournauxSelectionnes.HasElement())
            {
                criteresFiltres.ListeIdJournauxSelectionnes.Clear();
            }
        }

        /// <summary>
        /// Génère automatiquement le nom du fichier d'échange standard prestataire.
        /// </summary>
        /// <param name="codeDossier">Code du dossier sélectionné.</param>
        /// <returns>Proposition du nom de fichier.</returns>
        public virtual string GenererNomFichierEchangePrest(string codeDossier)
        {
            char[] charToRemove =
                {
                    ':',
                    '/', //impossible de mettre '\\' ou System.IO.Path.AltDirectorySeparatorChar car l'UserStory indique qu'il faut enlever le seul caractère '/'
                    ' '
                };
            // Formats "<codeDossier>-<timestamp>.wwz", where the timestamp is the local time in
            // the fixed 14-digit yyyyMMddHHmmss pattern. The string is split on ':', '/' and
            // space, and the pieces are passed to ListToString to produce the proposed name.
            return String.Format(CultureInfo.InvariantCulture, "{0}-{1}.wwz", codeDossier, DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.CurrentCulture)).Split(charToRemove).ListToString();
        }

        /// <summary>
        /// Méthode de calcul du type de droit accès à la clôture client (Actif/Acces/Interdit).
        /// </summary>
        /// <param name="dossierId">L'id du dossier à traiter.</param>
        /// <param name="exerciceId">L'id de l'exercice à traiter.</param>
        /// <param name="dateDebutExo">la date de début de l'exercice.</param>
        /// <param name="dateFinExo">la date de fin de l'exercice.</param>
        /// <param name="listeExoIdCloture">la liste des exercices concernés par déclenchement prestataire.</param>
        /// <param name="provider">le provider.</param>
        /// <returns>Type de droit à la clôture client.</returns>
        public virtual BusinessResult<RightType> DeterminerRightTypeClotureClient(Guid dossierId, Guid exerciceId, DateTime? dateDebutExo, DateTime? dateFinExo,
            List<Guid> listeExoIdCloture, IObjectProvider provider)
        {
            // The value starts as Update. It becomes Hidden only when both ids and both dates are
            // present and the exercise is absent from listeExoIdCloture, or that list is null or
            // empty. When the exercise is in the list, it is loaded and its errors are merged, and
            // the value remains Update. Missing ids or dates return Update without any load.
            var validDetails = new BusinessResult<RightType>();
            validDetails.Value = RightType.Update;
            if (!dossierId.IsNullOrEmpty() && !exerciceId.IsNullOrEmpty() && dateDebutExo.HasValue && dateFinExo.HasValue)
            {
                if (!listeExoIdCloture.IsNullOrEmpty() && listeExoIdCloture.Contains(exerciceId))
                {
                    var exoSelectionne = provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId, exerciceId);
                    validDetails.Merge(exoSelectionne);
                    if (exoSelectionne.IsSuccess && exoSelectionne.Value != null)
                    {
                        if (exoSelectionne.Value.EtatExerciceId == EtatExercice.Ouvert &&
                            dateDebutExo.Value.IsEqualTo(exoSelectionne.Value.DtDeb) &&
                            dateFinExo.Value.IsEqualTo(exoSelectionne.Value.DtFin))
                        {
                            validDetails.Value = RightType.Update;
                        }
                    }
                }
                else
                {
                    validDetails.Value = RightType.Hidden;
                }
            }
            return validDetails;
        }

        /// <summary>
        /// Méthode de calcul du type de droit accès sélection d'un exercice actif 1 (Actif/Inactif).
        /// </summary>
        /// <param name="dossierId">L'Id du dossier.</param>
        /// <param name="exerciceId">L'Id de l'exercice.</param>
        /// <param name="provider">le provider.</param>
        /// <returns>Type de droit de sélection de l'exercice 1.</returns>
        public virtual BusinessResult<bool> EstExerciceActif(Guid dossierId, Guid exerciceId, IObjectProvider provider)
        {
            // True only when the exercise loads and its state is AExercer. An open exercise, any
            // other state, a failed load or a missing exercise all give false, with load errors
            // merged into the result.
            var validExercice = new BusinessResult<bool>();
            validExercice.Value = false;
            var result = provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId, exerciceId);
            validExercice.Merge(result);
            if (result.IsSuccess && result.Value != null && result.Value.EtatExerciceId == EtatExercice.AExercer)
            {
                validExercice.Value = true;
            }
            return validExercice;
        }

        /// <summary>
        /// Méthode de calcul du type de droit d'accès à la sélection de l'exercice 2 (Actif/Inactif).
        /// </summary>
        /// <param name="provider">le provider.</param>
        /// <param name="filtre">Le filtre exercice.</param>
        /// <param name="dateFin">la date de fin de l'exercice.</param>
        /// <returns>Type de droit de sélection de l'exercice 2.</returns>
        public virtual BusinessResult<RightType> DeterminerRightTypeEstExercice2Selectionne(IObjectProvider provider, FiltreExercice filtre,
            DateTime dateFin)
        {
            // Same lookup as InitialiserVPDCriteresExercice2: the exercise containing dateFin must
            // end on dateFin, and then the exercise of the following day is loaded. The value is
            // Update on every path, and the two lookups contribute only their errors.
            var validExo2 = new BusinessResult<RightType>();
            validExo2.Value = RightType.Update;
            var result = provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(filtre, dateFin);
            validExo2.Merge(result);
            if (result.IsSuccess && result.Value != null && result.Value.DtFin.IsEqualTo(dateFin))
            {
                var jourDateFin2 = dateFin.AddDays(1);
                var resExercice2 = provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                                           .ChargerExerciceParDate(filtre, jourDateFin2);
                validExo2.Merge(resExercice2);
                if (validExo2.IsSuccess && resExercice2.Value != null)
                {
                    validExo2.Value = RightType.Update;
                }
            }
            return validExo2;
        }

        /// <summary>
        /// Méthode de calcul du type de droit de sélection du dossier d'étalon (Command/Inactif).
        /// </summary>
        /// <param name="dossierId">L'Id du dossier.</param>
        /// <param name="provider">Le provider.</param>
        /// <returns>Le type de droit du dossier d'étalon.</returns>
        public BusinessResult<RightType> DeterminerRightTypeSelectionDossierEtalon(Guid dossierId, IObjectProvider provider)
        {
            // The value is Update on every path. When interop is authorised, the current dossier
            // is loaded, its errors are merged, and its links are tested for a saved backup
            // through EstDossierEtalonSauvegarde, which searches the file system.
            var validDossierEtalon = new BusinessResult<RightType>();
            validDossierEtalon.Value = RightType.Update;
            if (ApplicationHelper.EstInteropAutorise)
            {
                var resDossier = provider.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
                validDossierEtalon.Merge(resDossier);
                if (resDossier.IsSuccess && resDossier.Value != null && resDossier.Value.ListeLienDossierEtalon != null && resDossier.Value.ListeLienDossierEtalon.HasElement() &&
                    resDossier.Value.ListeLienDossierEtalon.Exists(l => EstDossierEtalonSauvegarde(l.DossierEtalonCode)))
                {
                    validDossierEtalon.Value = RightType.Update;
                }
            }
            return validDossierEtalon;
        }

        /// <summary>
        /// Méthode d'initialisation du dossier etalon.
        /// </summary>
        /// <param name="codeDossier">L'id du code du dossier.</param>
        /// <returns>Vrai si le dossier etalon est initialise. Faux le cas contraire.</returns>
        public virtual bool EstDossierEtalonSauvegarde(string codeDossier)
        {
            // Looks first for "S<code>.SVG", then for "B<code>.SVG". For code X1 that is SX1.SVG,
            // then BX1.SVG. A null or empty code returns false without touching the disk.
            var valeurRetour = false;
            if (!string.IsNullOrEmpty(codeDossier))
            {
                valeurRetour = RechercherFichierSauvegarde("S" + codeDossier + ".SVG");
                if (!valeurRetour)
                {
                    valeurRetour = RechercherFichierSauvegarde("B" + codeDossier + ".SVG");
                }
            }
            return valeurRetour;
        }

        /// <summary>
        /// Méthode de recherche du dossier etalon.
        /// </summary>
        /// <param name="nomSvg">Le nom du fichier svg.</param>
        /// <returns>Si le fichier de sauvegarde existe.</returns>
        private static bool RechercherFichierSauvegarde(string nomSvg)
        {
            var valeurRetour = false;
            var repertoireDossierEtalon = string.Empty;

            // The common base directory comes from the interop service, which is disposed as soon
            // as the path has been read.
            using (var echangeService = new EchangeInteropService())
            {
                repertoireDossierEtalon = echangeService.DonnerCheminBaseCommune();
            }

            // If that base directory does not exist, the empty array falls through to the second
            // search below.
            var fichiers = new string[] { };
            if (Directory.Exists(repertoireDossierEtalon))
            {
                fichiers = Directory.GetFiles(repertoireDossierEtalon, nomSvg, SearchOption.TopDirectoryOnly);

            }
            if (fichiers.HasElement())
            {
                valeurRetour = true;
            }
            else
            {
                // The fallback search runs in the parent of the entry executable's folder, top
                // level only. For an executable at D:\A\B\prog.exe, the first GetParent gives
                // D:\A\B and the second gives D:\A, where the file is looked for.
                var fichiersAvecSousDossier = Directory.GetFiles(
                    Directory.GetParent(
                        Directory.GetParent(Assembly.GetEntryAssembly().Location).FullName).FullName, nomSvg,
                    SearchOption.TopDirectoryOnly);

                if (fichiersAvecSousDossier.HasElement())
                {
                    valeurRetour = true;
                }
            }
            return valeurRetour;
        }

        /// <summary>
        /// Contrôler la validité de la date de l'écriture.
        /// </summary>
        /// <param name="dateEcriture">La date de l'écriture</param>
        /// <returns>Résultat métier</returns>
        public static BusinessResult ControlerPresenceDateEcriture(DateTime? dateEcriture)
        {
            var resultat = new BusinessResult();

            // Only presence is checked. Any non-null date passes, whatever its value.
            if (dateEcriture == null)
            {
                resultat.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.SaisieDateObligatoire");
            }

            return resultat;
        }

        /// <summary>
        /// Récupère les fichiers du répertoire temporaire et les copie dans le répertoire temporaire de l'assisant prestataire.
        /// </summary>
        /// <param name="destinataire">Le type de l'appel.</param>
        /// <param name="repertoireTravailBrique">Le répertoire récupéré de la brique.</param>
        /// <param name="repertoireTravailAssistant">Le répertoire dans lequel les fichiers sont envoyés.</param>
        public static void RecupererFichiersDepuisRepertoireBrique(TypeDestinataireEchange destinataire, DirectoryInfo repertoireTravailBrique, FileSystemInfo repertoireTravailAssistant)
        {
            // For the Prestataire recipient, each file in the brique work directory whose name is
            // in the fixed list is copied. CopyTo with overwrite false throws IOException if the
            // target already exists. For any other recipient only the COFTW file is copied when
            // present, and File.Copy without an overwrite flag also refuses an existing target.
            if (destinataire == TypeDestinataireEchange.Prestataire)
            {
                var nomFichiersCopie = new List<String>();
                nomFichiersCopie.Add(CstEchangePrest.FichierDataTransfer);
                nomFichiersCopie.Add(CstEchangePrest.FichierEmprunt);
                nomFichiersCopie.Add(CstEchangePrest.FichierEmpruntAna);
                nomFichiersCopie.Add(CstEchangePrest.FichierEmpruntPieceJointe);
                nomFichiersCopie.Add(CstEchangePrest.FichierContrat);
                nomFichiersCopie.Add(CstEchangePrest.FichierContratPieceJointe);
                nomFichiersCopie.Add(CstEchangePrest.FichierStock);
                nomFichiersCopie.Add(CstEchangePrest.FichierStockTerre);
                nomFichiersCopie.Add(CstEchangePrest.FichierImmos);
                nomFichiersCopie.Add(CstEchangePrest.FichierImmosCo);
                nomFichiersCopie.Add(CstEchangePrest.FichierGED);
                nomFichiersCopie.Add(CstEchangePrest.FichierBRAMERIOTVA);

                // Names are matched exactly, with the default case-sensitive string equality of
                // List<string>.Contains.
                foreach (FileInfo fichier in repertoireTravailBrique.GetFiles())
                {
                    if (nomFichiersCopie.Contains(fichier.Name))
                    {
                        fichier.CopyTo(Path.Combine(repertoireTravailAssistant.FullName, fichier.Name), false);
                    }
                }
            }
            else
            {
                if (File.Exists(Path.Combine(repertoireTravailBrique.FullName, CstEchangePrest.FichierCOFTW)))
                {
                    File.Copy(Path.Combine(repertoireTravailBrique.FullName, CstEchangePrest.FichierCOFTW),
                              Path.Combine(repertoireTravailAssistant.FullName, CstEchangePrest.FichierCOFTW));
                }
            }
        }

        /// <summary>
        /// Place un fichier du répertoire temporaire de l'échange dans le répertoire défini par l'utilisateur.
        /// </summary>
        /// <param name="typeFichier">Le nom du fichier.</param>
        /// <param name="repertoireTravailAssistant">Le repertoire de l'échange.</param>
        /// <param name="cheminUtilisateurDepotFichierEchange">Le chemin choisit par l'utilisateur.</param>
        public static BusinessResult PlacerFichierDansRepertoireUtilisateur(string typeFichier, FileSystemInfo repertoireTravailAssistant, FileSystemInfo cheminUtilisateurDepotFichierEchange)
        {
            var resultat = new BusinessResult();
            // cheminUtilisateurDepotFichierEchange is the full target file path, not a folder, and
            // an existing file there is overwritten. A missing source adds an error of kind 0 with
            // the localised "file missing" message, without throwing.
            if (File.Exists(Path.Combine(repertoireTravailAssistant.FullName, typeFichier)))
            {
                File.Copy(
                    (new FileInfo(Path.Combine(repertoireTravailAssistant.FullName, typeFichier))).FullName,
                    cheminUtilisateurDepotFichierEchange.FullName, true);
            }
            else
            {
                resultat.AddError(0, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.FichierInexistant"));
            }
            return resultat;
        }

        /// <summary>
        /// Récupère les fichiers du répertoire temporaire de la brique et les copie dans le répertoire temporaire de l'assistant.
        /// </summary>
        /// <param name="repertoireTravailBrique">Le répertoire récupéré de la brique.</param>
        /// <param name="repertoireTravailAssistant">Le répertoire dans lequel les fichiers sont envoyés.</param>
        public static void RecupererFichiersCOFTWFormatWWZDepuisRepertoireBrique(FileSystemInfo repertoireTravailBrique, FileSystemInfo repertoireTravailAssistant)
        {
            // The COFTW file is copied without checking the source first. File.Copy throws when
            // the source is missing or the target already exists.
            File.Copy(Path.Combine(repertoireTravailBrique.FullName, CstEchangePrest.FichierCOFTW), Path.Combine(repertoireTravailAssistant.FullName, CstEchangePrest.FichierCOFTW));
        }

        /// <summary>
        /// Donne la liste des dossiers etalons possibles à sélectionner.
        /// </summary>
        /// <param name="dossierId">Le dossier concerné.</param>
        /// <param name="provider">Le fournisseur.</param>
        /// <returns>Le message si cela s'est bien déroulé ou non.</returns>
        public BusinessResult<List<Guid>> DonnerListeDossierEtalonId(Guid dossierId, IObjectProvider provider)
        {
            var validDossierEtalon = new BusinessResult<List<Guid>>();
            // Returns the ids of standard dossiers that are both linked to the given dossier and
            // have a saved backup file. The value starts as an empty list, so callers never
            // receive null.
            validDossierEtalon.Value = new List<Guid>();
            var chargerlisteEtalon = provider.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerListeDossierEtalon();
            validDossierEtalon.Merge(chargerlisteEtalon);
            if (chargerlisteEtalon.IsSuccess && chargerlisteEtalon.Value != null && chargerlisteEtalon.Value.HasElement() && !dossierId.IsNullOrEmpty())
            {
                var resDossier = provider.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
                chargerlisteEtalon.Merge(resDossier);
                if (resDossier.IsSuccess && resDossier.Value != null && resDossier.Value.ListeLienDossierEtalon != null && resDossier.Value.ListeLienDossierEtalon.HasElement())
                {
                    foreach (var dossierEtalon in chargerlisteEtalon.Value)
                    {
                        // Each candidate is first matched by id against the dossier's links, then
                        // checked on disk by code, so one file search runs for each linked
                        // candidate.
                        if (resDossier.Value.ListeLienDossierEtalon.Exists(l => l.DossierEtalonId.IsEqual(dossierEtalon.Id)) && EstDossierEtalonSauvegarde(dossierEtalon.Code))
                        {
                            validDossierEtalon.Value.Add(dossierEtalon.Id);
                        }
                    }
                }
            }
            return validDossierEtalon;
        }

        /// <summary>
        /// Méthode d'initialisation de la page des dossiers étalons de l'assitant Envoi de Échanges Standards Prestataires.
        /// </summary>
        /// <param name="echangePrestUI">L'objet Échanges Standards Prestataires.</param>
        /// <param name="dossierId">L'Id du dossier.</param>
        /// <param name="provider">Le provider.</param>
        /// <returns><para>Résultat métier </para></returns>
        private BusinessResult InitialiserVPDEtalons(EchangesPrestUI echangePrestUI, Guid dossierId,
                                                     IObjectProvider provider)
        {
            var resultat = new BusinessResult();
            // DeterminerRightTypeSelectionDossierEtalon gives Update on every path, so the body
            // runs whenever that call succeeded.
            var infoDossierEtalonResult = DeterminerRightTypeSelectionDossierEtalon(dossierId,
                                                                          provider);
            resultat.Merge(infoDossierEtalonResult);

            if (infoDossierEtalonResult.IsSuccess && infoDossierEtalonResult.Value == RightType.Update)
            {
                var resPrefPlateforme = provider.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(dossierId);
                resultat.Merge(resPrefPlateforme);
                if (resultat.IsSuccess && resPrefPlateforme.Value != null)
                {
                    // Standard dossiers are preselected only when SynchroPlateforme is not true,
                    // so null and false both count as off. When preselected, the selection is
                    // replaced with every linked standard dossier that has a saved backup.
                    echangePrestUI.ModulesComplementaires.EstDossiersEtalonsCoche = resPrefPlateforme.Value.SynchroPlateforme != true;
                    // The list is computed even when the box ends up unchecked. Its errors are
                    // still merged, but its ids are used only in the checked case.
                    var dossiersEtalonResult = DonnerListeDossierEtalonId(dossierId, provider);
                    resultat.Merge(dossiersEtalonResult);
                    if (resultat.IsSuccess && echangePrestUI.ModulesComplementaires.EstDossiersEtalonsCoche)
                    {
                        echangePrestUI.ModulesComplementaires.ListeDossierEtalonId = new List<Guid>();
                        echangePrestUI.ModulesComplementaires.ListeDossierEtalonId.AddRange(dossiersEtalonResult.Value);
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Méthode d'initialisation de la page des exercices de l'assitant Envoi de Échanges Standards Prestataires.
        /// </summary>
        /// <param name="echangePrestUI">L'objet Échanges Standards Prestataires.</param>
        /// <param name="dossierId">L'Id du dossier.</param>
        /// <param name="exerciceId">L'Id de l'exercice.</param>
        /// <param name="provider">Le provider.</param>
        /// <returns>Résultat métier </returns>
        private static BusinessResult InitialiserVPDExercices(EchangesPrestUI echangePrestUI, Guid dossierId,
                                                                       Guid exerciceId, IObjectProvider provider)
        {
            var resultat = new BusinessResult();
            // Applies provider defaults for the requested exercise. Dates come from storage.
            // Deletion of the recipient's exercise 1 entries is preselected only if that exercise
            // is open. Entries, analytic assignments and analytic parameters are preselected. A
            // failed or empty load changes nothing.
            var exercice1Result =
                provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(
                    dossierId, exerciceId);
            resultat.Merge(exercice1Result);
            if (exercice1Result.IsSuccess && exercice1Result.Value != null)
            {
                echangePrestUI.CriteresExercice.Exercice1Id = exerciceId;
                echangePrestUI.CriteresExercice.DateDebutExercice1 = exercice1Result.Value.DtDeb;
                echangePrestUI.CriteresExercice.DateFinExercice1 = exercice1Result.Value.DtFin;

                // A non-open exercise does not clear a deletion box that is already checked; only
                // the open case assigns it.
                if (exercice1Result.Value.EtatExerciceId == EtatExercice.Ouvert)
                {
                    echangePrestUI.CriteresExercice.EstSuppressionEcrituresDestinataireExercice1Cochee = true;
                }

                // Ajout des cases à cocher sur les critères de sélection cochées par défaut dans la page//"Sélection des informations à transférer".
                echangePrestUI.CriteresSelectionFiltres.EstEcrituresSelectionne = true;
                echangePrestUI.CriteresSelectionFiltres.EstAffectationsAnalytiquesSelectionne = true;
                echangePrestUI.ModulesComplementaires.EstParametrageAnalytiqueCoche = true;

                // Ces critères sont décochés car ils ne sont utilisés que pour des intégrations ou par le module Pcl standard.
                echangePrestUI.CriteresSelectionFiltres.EstTiersSelectionne = false;
            }
            return resultat;
        }
        #endregion
    }
}
