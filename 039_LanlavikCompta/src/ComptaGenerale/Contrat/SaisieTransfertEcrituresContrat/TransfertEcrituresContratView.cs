/*
 * Holds the view's own state, the loading of transfer history and the display rules. The per-kind
 * default journal codes received by the MiseAjourValeursParDefaut… methods are kept in private
 * fields and read back when a simulation flag or the retraitement activation changes. The general
 * preferences are loaded lazily on first use. ChargerInformationsDernieresEcrituresPassees resets
 * the labels and asks the contract interop service for the liasse label. It then loads the
 * transfer history of the ContratLocation module and routes each entry by emitter to a setter that
 * stores the dates and derives the label and colour. A static Validating handler requires a
 * journal code for each active kind, the lookup helpers set the journal filters, and the
 * Visibilite… properties hide the non-loyers blocks in loyers-only mode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.Contrat.Interop;
using Lanlavik.Compta.ComptaGenerale.Contrat.PassageEcritures.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Exceptions;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Themes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Journaux = Lanlavik.Compta.Common.BusinessErrorKindsCompta.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieTransfertEcrituresContrat
{
    /// <summary>
    /// Vue associée à la saisie du transfert des écritures contrat.
    /// </summary>
    public partial class TransfertEcrituresContratView
    {
        /// <summary>
        /// Cache behind PreferencesGenerales; it stays null until a load succeeds.
        /// </summary>
        private CO_PrefGenerale _preferencesGenerales;
        /// <summary>
        /// Default loyers codes for the normal and situation contexts; ObtenirJournalLoyers picks
        /// one of the pair. Both stay empty until MiseAjourValeursParDefautLoyers runs with the
        /// loyers active.
        /// </summary>
        private string _journalEcritureLoyer = string.Empty;
        private string _journalEcritureLoyerSituation = string.Empty;
        /// <summary>
        /// Same pair for the OD de clôture, stored by MiseAjourValeursParDefautOdCloture and read
        /// by ObtenirJournalOdCloture.
        /// </summary>
        private string _journalEcritureODCloture = string.Empty;
        private string _journalEcritureODClotureSituation = string.Empty;
        /// <summary>
        /// Default retraitement code, copied into ODRetraitementJournal each time
        /// ODRetraitementActif changes.
        /// </summary>
        private string _journalEcritureRetraitement = string.Empty;
        #region Propriétés contrat

        /// <summary>
        /// Date de clôture de l'exercice courant.
        /// </summary>
        public DateTime DateClotureExercice
        {
            get { return GetValue(DateClotureExerciceProperty); }
            set { SetValue(DateClotureExerciceProperty, value); }
        }

        #endregion

        #region Propriétés fonction

        /// <summary>
        /// Indicateur lié à la présence d'un contrat de simulation actif.
        /// </summary>
        public bool PresenceContratSimulation
        {
            get
            {
                // Read through to the module on every access, so it reflects the module's current
                // value.
                return ModuleType.PresenceContratSimulation;
            }
        }

        /// <summary>
        /// Visibilité de la condution de saisie par simulation.
        /// </summary>
        public System.Windows.Visibility VisibiliteSimulation
        {
            get
            {
                // The simulation controls are shown only when the module has a simulation
                // contract.
                return PresenceContratSimulation ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Activation des zones de saisies associées à l'écriture non rapporté.
        /// </summary>
        [DependOn(nameof(EcrLoyerActif))]
        public bool AccessibiliteEcritureLoyer
        {
            get
            {
                // DependOn refreshes it when EcrLoyerActif changes. It is also true in loyers-only
                // parameter mode whatever EcrLoyerActif is, and null Parametres counts as not
                // loyers-only.
                return EcrLoyerActif || (ModuleType.Parametres != null && ModuleType.Parametres.EcrituresLoyerUniquement);
            }
        }

        #endregion

        #region Propriétés historique

        #region Clôture
        /// <summary>
        /// Libellé du transfert d'écriture.
        /// </summary>
        public string LibelleTransfertOdCloture { get; set; }

        /// <summary>
        /// Couleur du libellé.
        /// </summary>
        public Brush CouleurLibelleTransfertOdCloture { get; set; }
        #endregion

        #region Retraitement

        /// <summary>
        /// Libellé du transfert d'écriture.
        /// </summary>
        public string LibelleTransfertOdRetraitement { get; set; }

        /// <summary>
        /// Couleur du libellé.
        /// </summary>
        public Brush CouleurLibelleTransfertOdRetraitement { get; set; }
        #endregion

        #region Ecritures Loyers

        /// <summary>
        /// Libellé du transfert d'écriture.
        /// </summary>
        public string LibelleTransfertEcrLoyers { get; set; }

        /// <summary>
        /// Couleur du libellé.
        /// </summary>
        public Brush CouleurLibelleTransfertEcrLoyers { get; set; }
        #endregion

        #region Transfert de la liasse
        /// <summary>
        /// Libellé du dernier transfert de la liasse.
        /// </summary>
        public string LibelleDernierTransfertLiasse { get; set; }

        /// <summary>
        /// Libellé du transfert de la liasse.
        /// </summary>
        public string LibelleTransfertLiasse { get; set; }

        /// <summary>
        /// Active le transfert de liasse.
        /// </summary>
        public bool AccessibiliteTransfertLiasse { get; set; }

        /// <summary>
        /// Couleur du libellé.
        /// </summary>
        public Brush CouleurLibelleTransfertLiasse { get; set; }
        #endregion

        #endregion

        #region Chargements informations

        /// <summary>
        /// Préférence dossier: Générale
        /// </summary>
        public CO_PrefGenerale PreferencesGenerales
        {
            get
            {
                // Loaded at most once per view on success. A failed load is reported through
                // CheckBusinessResult and leaves the cache null, so the next read tries again and
                // callers have to cope with null.
                if (_preferencesGenerales == null)
                {
                    var resultat = Module.InstanceFor<PrefGeneraleDataProvider>()
                                            .ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);
                    if (CheckBusinessResult(resultat) == true)
                    {
                        _preferencesGenerales = resultat.Value;
                    }
                }
                return _preferencesGenerales;
            }
        }

        /// <summary>
        /// Charge les informations d'historique de la dernière ecriture passé
        ///  </summary>
        public void ChargerInformationsDernieresEcrituresPassees(bool ecrituresLoyerUniquement)
        {
            //Initialise le libellé informatif par défaut
            LibelleTransfertEcrLoyers = SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertAucun");
            // The loyers label is reset before the branch because both paths below show it.
            CouleurLibelleTransfertEcrLoyers = Brushes.Black;
            // In loyers-only mode only the loyers history is loaded; the clôture, retraitement and
            // liasse labels keep whatever they held.
            if (ecrituresLoyerUniquement)
            {
                RemonterInformationsEcritureLoyer();
                return;
            }
            //Initialise le libellé informatif par défaut
            LibelleTransfertOdCloture = SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertAucun");
            CouleurLibelleTransfertOdCloture = Brushes.Black;
            LibelleTransfertOdRetraitement = SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertAucun");
            CouleurLibelleTransfertOdRetraitement = Brushes.Black;
            LibelleDernierTransfertLiasse = SaisieTransfertEcrituresContratModule.ObtenirResx("LibelleTransfertAucun");
            CouleurLibelleTransfertLiasse = Brushes.Black;
            // The interop sender is disposed at the end of the using block.
            using (var interopService = new ContratInteropServiceSender())
            {
                var businessResult = new BusinessResult();
                // The returned liasse label is trimmed before being formatted into the
                // TransfertLiasse resource text.
                var formulaireComplet = interopService.ObtenirLibelleLiasse(out businessResult).Trim();
                //on sauvegarde la valeur
                if (businessResult.HasViolations())
                {
                    // Any violation disables the liasse transfer, which also makes
                    // VisibiliteTransfertLiasse visible, since that block shows when the liasse is
                    // not accessible.
                    AccessibiliteTransfertLiasse = false;
                    ThrowBusinessResult(businessResult);
                }
                else
                {
                    AccessibiliteTransfertLiasse = true;
                }
                // The label is formatted in both branches with whatever text the service returned.
                LibelleTransfertLiasse = string.Format(CultureInfo.CurrentCulture, SaisieTransfertEcrituresContratModule.ObtenirResx("TransfertLiasse"), formulaireComplet);
            }
            // The history is loaded after the liasse accessibility is known.
            RemonterInformationsToutesEcritures();
        }

        private void RemonterInformationsToutesEcritures()
        {
            // One call returns the history entries of every emitter for the ContratLocation module
            // and the module's current exercice.
            var businessResult = ServiceProviderHelper<IEcriModuleService>.Instance.ChargerListeInfoEcritureModule(ModuleType.ExerciceCourant.DossierId,
                                                                                                                 ModuleType.ExerciceCourant.Id,
                                                                                                                 EnumModuleCompta.ContratLocation);
            if (CheckBusinessResult(businessResult) && businessResult.Value != null)
            {
                ChargerInformationsEcrituresModule(businessResult.Value);
            }
        }

        private void ChargerInformationsEcrituresModule(List<InfoEcritureModule> listeInfoEcritures)
        {
            if (listeInfoEcritures == null)
            {
                return;
            }
            // BeginEdit opens an edit before the history properties are assigned.
            BeginEdit();
            foreach (var infoEcriture in listeInfoEcritures)
            {
                // Each entry goes to the setter for its emitter; an emitter value not listed
                // throws EnumException, and the entries after it are not processed.
                switch (infoEcriture.EmetteurTransfId)
                {
                    case EnumEmetteurTransf.Loyer:
                        ChargerInformationsEcrituresLoyer(infoEcriture);
                        break;
                    case EnumEmetteurTransf.Liasse:
                        ChargerInformationsLiasse(infoEcriture);
                        break;
                    case EnumEmetteurTransf.OdClotureExercice:
                        ChargerInformationsEcrituresOdCloture(infoEcriture);
                        break;
                    case EnumEmetteurTransf.OdRetraitement:
                        ChargerInformationsEcrituresOdRetraitement(infoEcriture);
                        break;
                    default:
                        throw new EnumException(infoEcriture.EmetteurTransfId); //Fatal error
                }
            }
        }

        private void ChargerInformationsEcrituresLoyer(InfoEcritureModule infoEcriture)
        {
            // The stored values are assigned first because the label and colour computations below
            // read them back from the properties.
            EcrLoyerDateReferenceDernierTransfert = infoEcriture.DtRefTransf;
            EcrLoyerDateDernierTransfert = infoEcriture.DtTransf;
            EcrLoyerDernierTransfertAvecSimulation = infoEcriture.EstSimulation;

            LibelleTransfertEcrLoyers = ObtenirLibelleDernierTransfert(EcrLoyerDateDernierTransfert, EcrLoyerDateReferenceDernierTransfert, EcrLoyerDernierTransfertAvecSimulation);
            CouleurLibelleTransfertEcrLoyers = ObtenirCouleurLibelleSelonSimulation(EcrLoyerDateReferenceDernierTransfert, EcrLoyerDernierTransfertAvecSimulation);
        }

        private void ChargerInformationsEcrituresOdRetraitement(InfoEcritureModule infoEcriture)
        {
            // Same order as for the loyers: store the dates and flag, then derive the label and
            // colour from them.
            ODRetraitementDateReferenceDernierTransfert = infoEcriture.DtRefTransf;
            ODRetraitementDateDernierTransfert = infoEcriture.DtTransf;
            ODRetraitementDernierTransfertAvecSimulation = infoEcriture.EstSimulation;

            LibelleTransfertOdRetraitement = ObtenirLibelleDernierTransfert(ODRetraitementDateDernierTransfert, ODRetraitementDateReferenceDernierTransfert, ODRetraitementDernierTransfertAvecSimulation);
            CouleurLibelleTransfertOdRetraitement = ObtenirCouleurLibelleSelonSimulation(ODRetraitementDateReferenceDernierTransfert, ODRetraitementDernierTransfertAvecSimulation);
        }

        private void ChargerInformationsEcrituresOdCloture(InfoEcritureModule infoEcriture)
        {
            // Same pattern for the OD de clôture history entry.
            ODClotureDateReferenceDernierTransfert = infoEcriture.DtRefTransf;
            ODClotureDateDernierTransfert = infoEcriture.DtTransf;
            ODClotureDernierTransfertAvecSimulation = infoEcriture.EstSimulation;

            LibelleTransfertOdCloture = ObtenirLibelleDernierTransfert(ODClotureDateDernierTransfert, ODClotureDateReferenceDernierTransfert, ODClotureDernierTransfertAvecSimulation);
            CouleurLibelleTransfertOdCloture = ObtenirCouleurLibelleSelonSimulation(ODClotureDateReferenceDernierTransfert, ODClotureDernierTransfertAvecSimulation);
        }

        private void ChargerInformationsLiasse(InfoEcritureModule infoEcriture)
        {
            TransfertLiasseDateReferenceDernierTransfert = infoEcriture.DtRefTransf;
            TransfertLiasseDateDernierTransfert = infoEcriture.DtTransf;

            LibelleDernierTransfertLiasse = ObtenirLibelleDernierTransfert(TransfertLiasseDateDernierTransfert, TransfertLiasseDateReferenceDernierTransfert);
            // The liasse has no simulation flag, so false is passed and only the situation test
            // can give the highlighted colour.
            CouleurLibelleTransfertLiasse = ObtenirCouleurLibelleSelonSimulation(TransfertLiasseDateReferenceDernierTransfert, false);
        }

        private void RemonterInformationsEcritureLoyer()
        {
            // Loyers-only variant: loads just the entry for the Loyer emitter.
            var businessResult = ServiceProviderHelper<IEcriModuleService>.Instance.ChargerInfoEcriModule(ModuleType.ExerciceCourant.DossierId,
                                                                                               ModuleType.ExerciceCourant.Id,
                                                                                               EnumModuleCompta.ContratLocation,
                                                                                               EnumEmetteurTransf.Loyer);
            // A null Value means no loyers history, so the no-transfer label set by the caller
            // stays.
            if (CheckBusinessResult(businessResult) && businessResult.Value != null)
            {
                BeginEdit();
                ChargerInformationsEcrituresLoyer(businessResult.Value);
            }
        }

        #endregion

        #region Numéro de journaux

        /// <summary>
        /// Entity-level validation that requires a journal code for each active kind, checked in
        /// the order clôture, loyers, retraitement. Once a violation makes the result unsuccessful,
        /// the later checks are skipped. For example, with clôture and loyers both active and
        /// empty, only ODClotureJournal is flagged.
        /// </summary>
        private static void TransfertEcrituresContratViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<TransfertEcrituresContrat, TransfertEcrituresContratView> e)
        {
            //Si on transfert aucune écriture, les codes journaux sont à null (recharger en base ). 
            //Dans ce cas, pas de message d'erreur mais dans les autres cas oui.
            if (e.EntityView.ODClotureActif == false && e.EntityView.EcrLoyerActif == false && e.EntityView.ODRetraitementActif == false)
            {
                return;
            }
            // VerifierCodeJournalManquant takes the active flag and the code, so an inactive kind
            // with an empty code raises nothing.
            if (TransfertEcrituresContratRules.VerifierCodeJournalManquant(e.EntityView.ODClotureActif, e.EntityView.ODClotureJournal))
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[nameof(e.EntityView.ODClotureJournal)].Violations
                .Add(Journaux.ErreurCodeJournalAbsent,
                     BusinessViolationLevel.Error,
                     JournauxErrorsCodes.CodeJournalAbsent);
            }
            if (e.BusinessResult.IsSuccess && // vérification supplémentaire pour ne pas écraser un cas d'erreur précédent
                TransfertEcrituresContratRules.VerifierCodeJournalManquant(e.EntityView.EcrLoyerActif, e.EntityView.EcrLoyerJournal))
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[nameof(e.EntityView.EcrLoyerJournal)].Violations
                    .Add(Journaux.ErreurCodeJournalAbsent,
                         BusinessViolationLevel.Error,
                         JournauxErrorsCodes.CodeJournalAbsent);
            }
            if (e.BusinessResult.IsSuccess && TransfertEcrituresContratRules.VerifierCodeJournalManquant(e.EntityView.ODRetraitementActif, e.EntityView.ODRetraitementJournal))
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[nameof(e.EntityView.ODRetraitementJournal)].Violations
                    .Add(Journaux.ErreurCodeJournalAbsent,
                         BusinessViolationLevel.Error,
                         JournauxErrorsCodes.CodeJournalAbsent);
            }
        }

        /// <summary>
        /// Initialise le paramétrage du lookup des journaux.
        /// </summary>
        private static void InitialiseJournalLookupModule(InitializeLookupModuleEventArgs<JournalLookupParams> e, List<TypeJournal> lstTypeJournal, List<ClasseEcriture> LstClasseJournal, IObjectProvider contexte)
        {
            // Order matters: InitialiserJournauxSelectionInfos sets both filter lists to null, so
            // the class and type lists must be assigned after it.
            InitialiserJournauxSelectionInfos(e.Params, contexte);
            e.Params.Filtres.ListeClassesEcriture = LstClasseJournal;
            e.Params.Filtres.ListeTypesJournaux = lstTypeJournal;
        }
        /// <summary>
        /// Initialise les informations sur le journal.
        /// </summary>
        private static void InitialiserJournauxSelectionInfos(JournalLookupParams journauxSelectionInfos, IObjectProvider contexte)
        {
            // The lookup filters on the dossier of the context and on its ExerciceParDefaut,
            // whereas the code checks load journals for ModuleType.ExerciceCourant.
            journauxSelectionInfos.Filtres.DossierId = contexte.InstanceFor<ContextDossierCourant>().DossierCourant.Id;
            journauxSelectionInfos.Filtres.ExerciceId = contexte.InstanceFor<ContextDossierCourant>().ExerciceParDefaut.Id;
            journauxSelectionInfos.Filtres.ListeClassesEcriture = null;
            journauxSelectionInfos.Filtres.ListeTypesJournaux = null;
            // Both flags are turned on for every journal lookup of this view, the retraitement one
            // included.
            journauxSelectionInfos.ActiverGestionEtalon = true;
            journauxSelectionInfos.AutoriseCreationAutomatique = true;

        }

        #endregion

        #region Affichage

        /// <summary>
        /// Visibilité de la coche écritures remboursements.
        /// </summary>
        public System.Windows.Visibility VisibiliteCocheEcrituresRemboursements
        {
            get
            {
                // The reimbursement check box is hidden only when Parametres exists and is in
                // loyers-only mode.
                return ModuleType.Parametres is null || !ModuleType.Parametres.EcrituresLoyerUniquement ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }

        private static System.Windows.Visibility RetourneVisibility(bool estVisible)
        {
            return estVisible ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Visibilité des informations sur le dernier transfert de la liasse.
        /// </summary>
        public System.Windows.Visibility VisibiliteTransfertLiasse
        {
            get
            {
                // In loyers-only mode the liasse block is hidden. Otherwise it shows when the
                // liasse transfer is active or when the liasse is not accessible: accessible and
                // inactive gives Collapsed, while inaccessible gives Visible whatever
                // TransfertLiasseActif holds.
                return RetourneVisibility(ModuleType.ModeEcrituresLoyersUniquement ? false : TransfertLiasseActif || !AccessibiliteTransfertLiasse);
            }
        }

        /// <summary>
        /// Visibilité des informations sur le dernier transfert d'OD de retraitement.
        /// </summary>
        public System.Windows.Visibility VisibiliteEcrituresOdRetraitement
        {
            get
            {
                // ODRetraitementVisible, not ODRetraitementActif, drives this block, so it shows
                // even while the retraitement is unchecked.
                return RetourneVisibility(ModuleType.ModeEcrituresLoyersUniquement ? false : ODRetraitementVisible);
            }
        }

        /// <summary>
        /// Visibilité des informations sur le dernier transfert d'OD de clôture.
        /// </summary>
        public System.Windows.Visibility VisibiliteEcrituresOdCloture
        {
            get
            {
                // Outside loyers-only mode, the clôture block follows ODClotureActif.
                return RetourneVisibility(ModuleType.ModeEcrituresLoyersUniquement ? false : ODClotureActif);
            }
        }

        /// <summary>
        /// Visibilité des informations sur le dernier transfert d'écritures de loyers.
        /// </summary>
        public System.Windows.Visibility VisibiliteEcrituresLoyers
        {
            get
            {
                // The reverse of the other blocks: the loyers history block shows only in
                // loyers-only mode, and then only while EcrLoyerActif is true.
                return RetourneVisibility(ModuleType.ModeEcrituresLoyersUniquement ? EcrLoyerActif : false);
            }
        }

        #endregion

    }
}
