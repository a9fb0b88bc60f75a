/*
 * Drives the closing-preferences grid of a dossier. It decides which closing rows are read-only or
 * hidden, keeps the dependent rows' accessibility in step with the Cloturer value while it is
 * edited, and picks a lookup kind for each cell from its data type. Journal and account interval
 * lookups get per-cell Initialize handlers that scope their filters to the current dossier and
 * default exercice. Values of type CompteOuTiersOuChantierLibre bypass normal cell editing: they
 * display as empty, are typed as strings, and are edited through a modal form opened by the
 * preference command. The constructor subscribes to a Changing event reached through the view
 * type, so the handler drops changes from views of other modules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Rights;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    /// <summary>
    /// Module des préférences "Clôture du Journal".
    /// </summary>
    public class PrefClotureModule : PreferenceDossierModuleBase<CO_PrefCloture, PrefClotureDataProvider, PrefClotureAttribute, TypePrefCloture>
    {
        #region Constructeur
        /// <summary>
        /// The subscription is made through the type-level ValeurAfficheeProperty rather than
        /// through this module's views, which is why ValeurAfficheeProperty_Changing first checks
        /// the owning module.
        /// </summary>
        public PrefClotureModule()
        {
            PreferenceComptaValeurView.ValeurAfficheeProperty.Changing += ValeurAfficheeProperty_Changing;
        }
        #endregion

        #region Surcharges
        /// <summary>
        /// Called per preference row while accessibility is applied. Rows not listed in the switch
        /// keep whatever accessibility the base logic gave them.
        /// </summary>
        protected override void SurchargerAccessibilite(PreferenceComptaView<TypePrefCloture> preference)
        {
            switch (preference.EnumIdentifiant)
            {
                case TypePrefCloture.DateCloture:
                case TypePrefCloture.JournalSpecial:
                case TypePrefCloture.JournalCloture:
                case TypePrefCloture.JournalAFOuvrir:
                    // The four closing-dependent rows become read-only only when the Cloturer
                    // row's slave value equals the boolean false. A missing Cloturer row or a null
                    // value leaves their accessibility unchanged.
                    PreferenceComptaView<TypePrefCloture> preferenceCloture = this.CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypePrefCloture.Cloturer);
                    if (preferenceCloture != null)
                    {
                        if (Object.Equals(preferenceCloture.ValeurEsclave.Valeur, false))
                            preference.Accessibilite = RightType.ReadOnly;
                    }
                    // JournalCloture is hidden through AffecterAccessibilite when the current
                    // dossier is not in management mode. ValeurAfficheeProperty_Changing skips
                    // Hidden rows, so toggling Cloturer later does not reveal it.
                    if (preference.EnumIdentifiant == TypePrefCloture.JournalCloture && this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEnGestion == false)
                        this.AffecterAccessibilite(preference, RightType.Hidden);
                    break;
                // La préférence "ComptabiliserResultat" est une préférences spécifique.
                // Comme l'affichage de ces préférences spécifiques se fait après l'application des accessibilité,
                // il est nécessaire de le gérer dans le SurchargerAccessibilite, au lieu de CurrentItemsPropertyPreviewFilter.
                case TypePrefCloture.ComptabiliserResultat:
                    preference.Accessibilite = RightType.ReadOnly;
                    break;
                // Both consolidated result account rows fall through to one block that sets every
                // accessibility level to Hidden: the plain, master and standard levels and their
                // VO variants.
                case TypePrefCloture.CompteDistributionResultatConso:
                    // Masquage du compte de distribution avant la reprise N+1.
                case TypePrefCloture.CompteImputationResultatConso:
                    // Masquage du compte d'affectation avant la reprise N+1.
                    preference.Accessibilite = RightType.Hidden;
                    preference.AccessibiliteMaitre = RightType.Hidden;
                    preference.AccessibiliteMaitreVO = RightType.Hidden;
                    preference.AccessibiliteStandard = RightType.Hidden;
                    preference.AccessibiliteStandardVO = RightType.Hidden;
                    break;
            }
        }

        /// <summary>
        /// Runs the base filter first, then rejects the two consolidated result account rows
        /// whatever the base decided. It also sets all their accessibility levels to Hidden, the
        /// same levels SurchargerAccessibilite hides.
        /// </summary>
        protected override void CurrentItemsPropertyPreviewFilter(object sender, Lanlavik.Windows.Data.PropertyDescription.PreviewFilterEventArgs<PreferenceComptaView<TypePrefCloture>> e)
        {
            base.CurrentItemsPropertyPreviewFilter(sender, e);
            if (e.EntityView.EnumIdentifiant == TypePrefCloture.CompteDistributionResultatConso || e.EntityView.EnumIdentifiant == TypePrefCloture.CompteImputationResultatConso)
            {
                // Masquage des comptes d'imputation et de distribution en Engagement Comptable des dépenses consolidées inscrites en fonctionnement.
                e.Accept = false;
                e.EntityView.Accessibilite = RightType.Hidden;
                e.EntityView.AccessibiliteMaitre = RightType.Hidden;
                e.EntityView.AccessibiliteMaitreVO = RightType.Hidden;
                e.EntityView.AccessibiliteStandard = RightType.Hidden;
                e.EntityView.AccessibiliteStandardVO = RightType.Hidden;
            }
        }

        /// <summary>
        /// For CompteOuTiersOuChantierLibre the cell always shows an empty string, whatever is
        /// stored. The value is only seen and changed through the modal opened by
        /// ObtenirExecutedCommandePourCptTransfGenExt.
        /// </summary>
        public override object ObtenirValeurAfficheeDepuisValeur(object valeur, Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference typeDonnee)
        {
            if (typeDonnee == Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference.CompteOuTiersOuChantierLibre)
                return String.Empty;
            else
                return base.ObtenirValeurAfficheeDepuisValeur(valeur, typeDonnee);
        }

        public override TypeCellulePref DonnerTypeCelluleCustom(TypePrefCloture EnumIdentifiant)
        {
            return base.DonnerTypeCelluleCustom(EnumIdentifiant);
        }

        /// <summary>
        /// Runs before a displayed value changes. When the selected row is Cloturer, it recomputes
        /// the accessibility of the four dependent rows from the proposed value. Example: proposing
        /// Oui gives Update to JournalSpecial, JournalAFOuvrir and DateCloture, and to
        /// JournalCloture unless it is Hidden; proposing Non gives ReadOnly to the same rows.
        /// </summary>
        private void ValeurAfficheeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
        {
            // Views of every module raise this event, so changes belonging to another module
            // instance are ignored here.
            if (!ReferenceEquals(e.EntityView.Module, this))
            {
                return;
            }
            // The row is identified through the grid's selected item, CurrentItems.CurrentItem,
            // rather than from the event's view.
            if (CurrentItems.CurrentItem.EnumIdentifiant == TypePrefCloture.Cloturer)
            {
                // Any proposed value other than EnumBooleen.Oui, including null or a
                // non-EnumBooleen value, makes the dependent closing options read-only.
                RightType accessibiliteCloture = (e.ProposedValue as EnumBooleen?) == EnumBooleen.Oui ? RightType.Update : RightType.ReadOnly;
                PreferenceComptaView<TypePrefCloture> preference = CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypePrefCloture.JournalSpecial);
                if (preference != null) preference.Accessibilite = accessibiliteCloture;
                preference = CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypePrefCloture.JournalAFOuvrir);
                if (preference != null) preference.Accessibilite = accessibiliteCloture;
                preference = CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypePrefCloture.JournalCloture);
                // A Hidden JournalCloture row is left untouched, so the management-mode hiding
                // from SurchargerAccessibilite survives any later edits to Cloturer.
                if (preference != null && preference.Accessibilite != RightType.Hidden)
                    preference.Accessibilite = accessibiliteCloture;
                preference = CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypePrefCloture.DateCloture);
                if (preference != null) preference.Accessibilite = accessibiliteCloture;
            }
        }
        #endregion

        #region Reset Ligne
        /// <summary>
        /// Méthode qui se déclenche pendant la réinitialisation d'une ligne.
        /// </summary>
        public override void RubriqueChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            base.RubriqueChanged(sender, e);
        }
        #endregion

        #region Gestion du lookup
        /// <summary>
        /// Maps each data type to a lookup kind by its registered name. For interval types it also
        /// attaches an Initialize handler to the lookup events of this particular cell, so the
        /// filters are filled when that cell's lookup starts. Types not handled here fall back to
        /// the base mapping.
        /// </summary>
        public override Lanlavik.Windows.Lookups.LookupKindBase ObtenirLookupKindDepuisTypeDonnee(Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference typeDonnee, TypePrefCloture preferenceEnum, Lanlavik.Windows.Data.DynamicCell cellule)
        {
            switch ((typeDonnee))
            {
                case Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference.EnumBooleen:
                    return LookupKindsManager.GetKind("EnumBooleenLookupCombo");

                case Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference.CompteIntervalle:
                    CompteIntervalleLookupModule.LookupEvents[cellule].Initialize += LookupCompte_Initialize;
                    return Lanlavik.Windows.Lookups.LookupKinds.LookupKindsManager.GetKind("CO.Comptes.CompteIntervalleLookupKind");
                case Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference.JournalIntervalle:
                    // The journal lookup kind is fetched once. A handler is then chosen by
                    // preference, and each handler passes its own enum to
                    // InitialiserJournalLookupParams to pick the entry class. Any other preference
                    // with this data type gets the lookup without a filter handler.
                    Lanlavik.Windows.Lookups.LookupKindBase journalIntervalleLookup = LookupKindsManager.GetKind("CO.Journaux.JournalIntervalleLookupKind");
                    if (preferenceEnum == TypePrefCloture.JournalSpecial)
                        JournalIntervalleLookupModule.LookupEvents[cellule].Initialize += LookupJournalFiscal_Initialize;
                    if(preferenceEnum == TypePrefCloture.JournalCloture)
                        JournalIntervalleLookupModule.LookupEvents[cellule].Initialize += LookupJournalGestion_Initialize;
                    if(preferenceEnum == TypePrefCloture.JournalAFOuvrir)
                        JournalIntervalleLookupModule.LookupEvents[cellule].Initialize += LookupJournalMixte_Initialize;
                    
                    return journalIntervalleLookup;

                default:
                    return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
            }
        }
        #endregion

        #region Commande de cellule
        /// <summary>
        /// The command is enabled for every CompteOuTiersOuChantierLibre row. The command itself
        /// decides whether the modal opens read-only.
        /// </summary>
        public override bool ObtenirCanExecuteCommandeDePreference(PreferenceComptaView<TypePrefCloture> preferenceComptaView)
        {
            if (preferenceComptaView.TypeDonnee == Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference.CompteOuTiersOuChantierLibre)
                return true;
            else
                return base.ObtenirCanExecuteCommandeDePreference(preferenceComptaView);
        }

        protected override Action<PreferenceComptaView<TypePrefCloture>> ObtenirExecutedCommandeDePreference(PreferenceComptaView<TypePrefCloture> preferenceComptaView)
        {
            if (preferenceComptaView.TypeDonnee == Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference.CompteOuTiersOuChantierLibre)
                return ObtenirExecutedCommandePourCptTransfGenExt;
            else
                return base.ObtenirExecutedCommandeDePreference(preferenceComptaView);
        }

        /// <summary>
        /// String is the type the command relies on when it reads the stored value with an "as
        /// string" cast.
        /// </summary>
        public override Lanlavik.Data.DynamicDataType ObtenirDataTypeDepuisTypeDonnee(Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference typeDonnee)
        {
            if (typeDonnee == Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations.TypeDonneePreference.CompteOuTiersOuChantierLibre)
                return Lanlavik.Data.DynamicDataType.String;
            return base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
        }

        /// <summary>
        /// Reads the value at the editable level, then works out read-only mode. Read-only applies
        /// only when the level above does not impose its value and the row has a parent found in
        /// CurrentItems. In that case the parent's value at the editable level and the row's access
        /// configuration go to DetermineAccessibilitePreference, and a ReadOnly result opens the
        /// form read-only. Otherwise the form is editable.
        /// </summary>
        private void ObtenirExecutedCommandePourCptTransfGenExt(PreferenceComptaView<TypePrefCloture> preferenceComptaView)
        {
            IPreferenceComptaValeurView valeurView = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preferenceComptaView);
            // A stored value that is not a string becomes null here, so the form opens with null.
            string valeur = valeurView.Valeur as string;
            bool estValeurLectureSeule = false;
            if (!preferenceComptaView.EstValeurNiveauSupObligatoire(NiveauModifiable))
            {
                if (preferenceComptaView.PreferenceParente != null)
                {
                    PreferenceComptaView<TypePrefCloture> preferenceParente = CurrentItems.FirstOrDefault(preference => preference.Id.Equals(preferenceComptaView.PreferenceParente.Value));
                    if (preferenceParente != null)
                    {
                        IPreferenceComptaValeurView valeurViewParente = ObtenirPreferenceComptaValeurViewPourNiveauModifiable(preferenceParente);
                        estValeurLectureSeule = DetermineAccessibilitePreference(preferenceComptaView.ConfigAccessibilite.Entity, valeurViewParente.Valeur) == RightType.ReadOnly;
                    }
                }
            }
            string valeurRentree = UIFormProxy<SaisieCptTransfExtourneFormProxy>.Instance.ShowModal(valeur, estValeurLectureSeule);
            // The value is written back only in editable mode and only when the text differs
            // ignoring case. For example, changing "abc" to "ABC" is not saved. BeginEdit is
            // called before the assignment so the change goes through the view's edit cycle.
            if (!estValeurLectureSeule && !String.Equals(valeur, valeurRentree, StringComparison.OrdinalIgnoreCase))
            {
                valeurView.BeginEdit();
                valeurView.Valeur = valeurRentree;
            }
        }

        /// <summary>
        /// Each of the three handlers is attached by ObtenirLookupKindDepuisTypeDonnee for one
        /// preference and only forwards that preference's enum.
        /// </summary>
        private void LookupJournalFiscal_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            InitialiserJournalLookupParams(e.Params, TypePrefCloture.JournalSpecial);
        }
        private void LookupJournalGestion_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            InitialiserJournalLookupParams(e.Params, TypePrefCloture.JournalCloture);
        }
        private void LookupJournalMixte_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            InitialiserJournalLookupParams(e.Params, TypePrefCloture.JournalAFOuvrir);
        }
        /// <summary>
        /// Scopes the journal lookup to the current dossier id from the UI context and to the
        /// default exercice from the dossier context. It refuses journals that do not exist, sets
        /// the journal type filter to Fiscal as non-blocking, and adds exactly one entry class per
        /// preference: JournalSpecial gives EcritureComptable, JournalCloture gives
        /// ClotureFermante, and JournalAFOuvrir gives ClotureOuvrante.
        /// </summary>
        private void InitialiserJournalLookupParams(JournalLookupParams param, TypePrefCloture preferenceEnum)
        {
            param.Filtres.DossierId = EntreeComptaUIContext.GetContext(this).DossierId;
            param.Filtres.ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            param.AutoriseSaisieInexistant = false;
            param.Filtres.ListeTypesJournaux = new List<TypeJournal> { TypeJournal.Fiscal };
            param.EstFiltreTypeJournalNonBloquant = true;
            // A fresh list is assigned on every initialization, so classes from an earlier
            // initialization never accumulate.
            param.Filtres.ListeClassesEcriture = new List<ClasseEcriture>();
            if (preferenceEnum == TypePrefCloture.JournalSpecial)
                param.Filtres.ListeClassesEcriture.Add(ClasseEcriture.EcritureComptable);
            if (preferenceEnum == TypePrefCloture.JournalCloture)
                param.Filtres.ListeClassesEcriture.Add(ClasseEcriture.ClotureFermante);
            if (preferenceEnum == TypePrefCloture.JournalAFOuvrir)
                param.Filtres.ListeClassesEcriture.Add(ClasseEcriture.ClotureOuvrante);
        }

        /// <summary>
        /// Uses the same dossier and exercice scoping as the journal lookups and also refuses
        /// entries that do not exist, but adds no type or class filter for accounts.
        /// </summary>
        private void LookupCompte_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.GetContext(this).DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            e.Params.AutoriseSaisieInexistant = false;
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Returning true switches on the base class's grouping behaviour for these preferences.
        /// </summary>
        protected override bool GererRegroupement
        {
            get { return true; }
        }
        #endregion

        #region implementations
        /// <summary>
        /// The provider is resolved on each access through InstanceFor, using the base provider
        /// type's Description key.
        /// </summary>
        public override PreferenceDataProviderBase<PrefClotureDataProvider, CO_PrefCloture, PrefClotureAttribute, TypePrefCloture, Guid> DataProvider
        {
            get { return InstanceFor<PrefClotureDataProvider>(PreferenceDataProviderBase<PrefClotureDataProvider, CO_PrefCloture, PrefClotureAttribute, TypePrefCloture, Guid>.Description); }
        }
        #endregion
    }
}
