/*
 * Drives the preference grid for a dossier's collaborative accounting settings. It supplies input
 * masks and lookup kinds per preference, fills lookup filters when a lookup opens, and recomputes
 * which preferences stay editable when other preferences change. A few driving preferences
 * (Preference7_CaisseSaisiePar, Preference9_CaisseMontantCaisseSaisi,
 * Preference16_TiersContrePartieEnCaisse, Preference20_AutorisationEcritureBanque and
 * Preference57_CptAutorisantSaisiePref) decide the accessibility of dependent ones. This can
 * happen at up to three levels: Accessibilite, AccessibiliteMaitre and AccessibiliteStandard. A
 * level at RightType.None is treated as not applicable and is never changed. Validation and
 * post-load work are handed to ComptaCollaboratifPrefRules.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ComptaCollaboratif.Preferences
{
    /// <summary>
    /// Preference module keyed by TypeParametrageComptaCollaboratif; all accessibility rules below
    /// look up sibling preferences in CurrentItems by that enum, so a preference absent from the
    /// list simply skips its rule.
    /// </summary>
    public class ComptaCollaboratifPrefModule : PreferenceDossierModuleBase<CO_PrefComptaCollaboratif, ComptaCollaboratifPrefDataProvider, ParametrageComptaCollaboratifPrefAttribute, TypeParametrageComptaCollaboratif>
    {
        /// <summary>
        /// Both subscriptions are to static, shared events, so every instance of this module
        /// receives them. Handlers must filter out views belonging to other modules.
        /// </summary>
        public ComptaCollaboratifPrefModule()
        {
            // Fires when a preference view is initialized; used to apply the account-default
            // accessibility rules as soon as rows are built.
            PreferenceComptaView<TypeParametrageComptaCollaboratif>.PreferenceComptaViewInstance.Initialized += new System.EventHandler<EntityInstancePropertyInitializedEventArgs<PreferenceCompta<TypeParametrageComptaCollaboratif>, PreferenceComptaView<TypeParametrageComptaCollaboratif>>>(PreferenceComptaViewInstance_Initialized);

            // Intercepts edits of the displayed value so dependent preferences can be locked or
            // unlocked, and a cash float amount validated, before the change is committed.
            PreferenceComptaValeurView.ValeurAfficheeProperty.Changing += ValeurAfficheeProperty_Changing;
        }

        /// <summary>
        /// Règle métier pour controler la valeur
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValeurAfficheeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
        {
            // The static Changing event is raised for every module's views; only views owned by
            // this module instance are handled.
            if (!ReferenceEquals(e.EntityView.Module, this))
            {
                return;
            }
            // The proposed value is treated as a yes/no enum; any value that is not EnumBooleen
            // yields null here, which leaves the result at ReadOnly.
            var valeur = e.ProposedValue as EnumBooleen?;
            RightType accessibilite = RightType.ReadOnly;
            // Only EnumBooleen.Oui unlocks dependents. Non, null or a non-enum value lock them,
            // e.g. switching to Non gives ReadOnly for all targets.
            if (valeur == EnumBooleen.Oui)
            {
                accessibilite = RightType.Update;
            }

            // The preference being edited is taken from the grid's current item, not from
            // e.EntityView, so the edit is expected to come from the selected row.
            switch (this.CurrentItems.CurrentItem.EnumIdentifiant)
            {
                // Preference7_CaisseSaisiePar gates the four cash options 8 to 11; each missing
                // target is silently ignored by ChangerAccessibilitePreferenceCaisse.
                case TypeParametrageComptaCollaboratif.Preference7_CaisseSaisiePar:
                    ChangerAccessibilitePreferenceCaisse(accessibilite, TypeParametrageComptaCollaboratif.Preference8_CaisseUnSeulMontant);
                    ChangerAccessibilitePreferenceCaisse(accessibilite, TypeParametrageComptaCollaboratif.Preference9_CaisseMontantCaisseSaisi);
                    ChangerAccessibilitePreferenceCaisse(accessibilite, TypeParametrageComptaCollaboratif.Preference10_CaisseControlerMontantCaisse);
                    ChangerAccessibilitePreferenceCaisse(accessibilite, TypeParametrageComptaCollaboratif.Preference11_CaisseEdition);
                    break;
                // Preference9_CaisseMontantCaisseSaisi gates only Preference11_CaisseEdition,
                // mirroring the check at the end of SurchargerAccessibilite.
                case TypeParametrageComptaCollaboratif.Preference9_CaisseMontantCaisseSaisi:
                    ChangerAccessibilitePreferenceCaisse(accessibilite, TypeParametrageComptaCollaboratif.Preference11_CaisseEdition);
                    break;
                // Cash float: the value is parsed through its string form, so both a boxed decimal
                // and numeric text are accepted; unparsable or null input is not validated here.
                case TypeParametrageComptaCollaboratif.Preference66_CaisseFondCaisse:
                    decimal montant;
                    if (e.ProposedValue != null && decimal.TryParse(e.ProposedValue.ToString(), out montant))
                    {
                        // Any errors from the rule are merged into the event's business result,
                        // which the caller can use to reject the proposed value.
                        var bResult = ComptaCollaboratifPrefRules.ControlerValeurFondCaisse(montant);
                        e.BusinessResult.Merge(bResult);
                    }
                    break;
            }

        }

        /// <summary>
        /// After any value change, accessibility of every preference that depends on another
        /// preference's value is recomputed through SurchargerAccessibilite. The account defaults
        /// (2, 3, 4), Preference57 and the cash and bank counterpart preferences are covered. The
        /// parameters are not read. The cash options 8 to 11 are not in this list; their locking is
        /// driven from ValeurAfficheeProperty_Changing instead.
        /// </summary>
        protected override void ChangementValeurEsclave(object valeurCourante, object valeurPrecedente)
        {
            //Surcharger de l'accessibilité esclave des pref dépendantes des cptes par défaut
            var pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference3_CptCaisseParDefaut);
            // Each lookup is guarded against null, so a preference missing from CurrentItems is
            // skipped rather than failing the whole refresh.
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference2_CptBanqueParDefaut);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference4_CptAttenteParDefaut);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference57_CptAutorisantSaisiePref);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference21_CotrepartieCaisseEspece);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference22_CotrepartieCaisseCheque);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference23_CotrepartieCaisseVirement);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference24_CotrepartieCaisseDivers);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference25_CotrepartieCaisseFactureAchats);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference26_CotrepartieCaisseFactureVentes);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference27_CotrepartieCaisseNoteFrais);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference58_CptAutorisantSaisiePref);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference59_CotrepartieBanqueEspece);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference60_CotrepartieBanqueCheque);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference61_CotrepartieBanqueVirement);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference62_CotrepartieBanqueDivers);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference63_CotrepartieBanqueFactureAchats);
            if (pref != null) this.SurchargerAccessibilite(pref);
            pref = CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference64_CotrepartieBanqueFactureVentes);
            if (pref != null) this.SurchargerAccessibilite(pref);
        }

        /// <summary>
        /// A change at the master level triggers the same full recomputation as a slave-level
        /// change.
        /// </summary>
        protected override void ChangementValeurMaitre(object valeurCourante, object valeurPrecedente)
        {
            ChangementValeurEsclave(valeurCourante, valeurPrecedente);
        }

        #region DataProvider

        /// <summary>
        /// Data provider du module des preferences de Compta Collaboratif
        /// </summary>
        public override PreferenceDataProviderBase<ComptaCollaboratifPrefDataProvider, CO_PrefComptaCollaboratif, ParametrageComptaCollaboratifPrefAttribute, TypeParametrageComptaCollaboratif, Guid> DataProvider
        {
            // Resolves the data provider instance through its Description rather than holding a
            // field.
            get { return InstanceFor(ComptaCollaboratifPrefDataProvider.Description); }
        }
        #endregion

        #region Méthodes

        #region PreferenceComptaView

        /// <summary>
        /// Applies the account-default accessibility rule to rows for Preference2, Preference3 and
        /// Preference4 when their view is initialized.
        /// </summary>
        private void PreferenceComptaViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<PreferenceCompta<TypeParametrageComptaCollaboratif>, PreferenceComptaView<TypeParametrageComptaCollaboratif>> e)
        {
            // Initializations caused by SetValues are ignored, so reloading values does not
            // reapply the rule here; ChangementValeurEsclave covers value changes.
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            if (e.EntityView != null)
            {
                // Only the three default-account preferences depend on
                // Preference16_TiersContrePartieEnCaisse at initialization; the other dependent
                // rules run only from ChangementValeurEsclave.
                if (e.EntityView.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference3_CptCaisseParDefaut ||
                    e.EntityView.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference2_CptBanqueParDefaut ||
                    e.EntityView.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference4_CptAttenteParDefaut)
                    this.SurchargerAccessibilite(e.EntityView);
            }
        }

        /// <summary>
        /// Obtention du format saisie text
        /// </summary>
        /// <param name="enumIdentifiant"></param>
        /// <returns></returns>
        public override string ObtenirFormatTextDepuisTypePreference(TypeParametrageComptaCollaboratif enumIdentifiant)
        {
            // Returns the text input mask for a preference; only the cash float overrides the base
            // class.
            string formatSaisieText = null;

            switch (enumIdentifiant)
            {
                // The two-decimal amount mask matches the decimal parsing and
                // ControlerValeurFondCaisse check done when this value changes.
                case TypeParametrageComptaCollaboratif.Preference66_CaisseFondCaisse:
                    formatSaisieText = PreferenceRules.MasqueSaisieMontant2Decimales;
                    break;
                default:
                    formatSaisieText = base.ObtenirFormatTextDepuisTypePreference(enumIdentifiant);
                    break;
            }
            return formatSaisieText;
        }

        /// <summary>
        /// Obtention du LookupKind depuis le type de donnée
        /// </summary>
        /// <param name="typeDonnee"></param>
        /// <param name="preferenceEnum"></param>
        /// <param name="cellule"></param>
        /// <returns></returns>
        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypeParametrageComptaCollaboratif preferenceEnum, DynamicCell cellule)
        {
            // Maps a preference data type to a lookup kind, resolved by its registered string key
            // through LookupKindsManager; unknown types fall back to the base class.
            LookupKindBase lookupKind = null;

            switch (typeDonnee)
            {
                case TypeDonneePreference.TypeModeQualification:
                    lookupKind = LookupKindsManager.GetKind("CO.ComptaCollaboratif.ModeDeQualification");
                    break;
                // Interval lookups need filters set when they open. An Initialize handler is
                // attached to the lookup events for this specific cell before the kind is
                // returned.
                case TypeDonneePreference.TypeCompteIntervallePermis:
                    CompteIntervalleLookupModule.LookupEvents[cellule].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CompteLookupParams>>(this.CompteIntervalleLookupModuleInitialize); //Code appliquant sur la donnée
                    lookupKind = LookupKindsManager.GetKind("CO.Comptes.CompteIntervalleLookupKind");
                    break;
                case TypeDonneePreference.TypeControleCaisse:
                    lookupKind = LookupKindsManager.GetKind("CO.ComptaCollaboratif.TypeControleCaisse");
                    break;
                case TypeDonneePreference.TypeModeUtilisation:
                    lookupKind = LookupKindsManager.GetKind("CO.ComptaCollaboratif.ModeUtilisation");
                    break;
                case TypeDonneePreference.TypeMontantCaisse:
                    lookupKind = LookupKindsManager.GetKind("CO.ComptaCollaboratif.TypeMontantUtilise");
                    break;
                case TypeDonneePreference.TypeCompteCynebexFactPermis:
                    lookupKind = LookupKindsManager.GetKind("CO.ComptaCollaboratif.TypeCompteCynebexFact");
                    break;
                case TypeDonneePreference.TypeTVAIntervallePermis:
                    // TVA code lookups get their dossier filter from
                    // ComptaCollaboratifPrefModule_TVAInitialize.
                    CodeTVAIntervalleLookupModule.LookupEvents[cellule].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CodeTVALookupParams>>(this.ComptaCollaboratifPrefModule_TVAInitialize); //Code appliquant sur la donnée
                    lookupKind = LookupKindsManager.GetKind("CO.TVA.CodeTVAIntervalleLookupKind");
                    break;
                case TypeDonneePreference.TypeJournalIntervallePermis:
                    // Journal lookups get dossier and default exercise filters from
                    // ComptaCollaboratifPrefModule_Initialize.
                    JournalIntervalleLookupModule.LookupEvents[cellule].Initialize += new EventHandler<InitializeLookupModuleEventArgs<JournalLookupParams>>(this.ComptaCollaboratifPrefModule_Initialize); //Code appliquant sur la donnée
                    lookupKind = LookupKindsManager.GetKind("CO.Journaux.JournalIntervalleLookupKind");
                    break;
                default:
                    lookupKind = base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
                    break;
            }


            return lookupKind;
        }

        /// <summary>
        /// Runs when a journal interval lookup opens for a cell registered in
        /// ObtenirLookupKindDepuisTypeDonnee.
        /// </summary>
        private void ComptaCollaboratifPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // The dossier comes from the UI context tied to this module, and the exercise from the
            // current dossier's default exercise, so only that exercise's journals are offered.
            e.Params.Filtres.DossierId = EntreeComptaUIContext.GetContext(this).DossierId;
            e.Params.Filtres.ExerciceId = InstanceFor(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            // Typing a journal that does not exist is refused, and the etalon handling is turned
            // off for this lookup.
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = false;

        }

        /// <summary>
        /// Initialisation des paramètres de la recherche TVA
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComptaCollaboratifPrefModule_TVAInitialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            // Unlike the journal lookup, the dossier id here is taken from the default UI
            // context's IdEntreprise; no exercise filter is set.
            e.Params.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.ActiverGestionEtalon = false;
        }

        /// <summary>
        /// Propriété indiquant si on veut gérer le regroupement dans les préférences
        /// </summary>
        protected override bool GererRegroupement
        {
            // Always true, so the preferences in this module are shown with grouping enabled.
            get { return true; }
        }

        /// <summary>
        /// Méthode effectuant la surcharge des droits d'accessibilité
        /// </summary>
        /// <param name="preference">Preference cliqué par l'utilisateur</param>
        /// <remarks>
        /// Cette méthode est appelée lorsque l'utilisateur change la sélection de l'item en cours
        /// Elle est surchargée pour la preference Tiers de contrepartie en banque qui dépend de la valeur de Tiers de contrepartie en caisse
        /// </remarks>
        protected override void SurchargerAccessibilite(PreferenceComptaView<TypeParametrageComptaCollaboratif> preference)
        {
            // Central accessibility rule for one preference. It is called on initialization, on
            // every value change and on selection change, and it adjusts levels according to the
            // driving preferences. The checks can only lower the cash options 8 to 11 to ReadOnly.
            // Other cases can also raise a level to Update.
            switch (preference.EnumIdentifiant)
            {
                // The cash options depend on Preference7_CaisseSaisiePar: when its slave value is
                // false they become ReadOnly. When it is true or null nothing is changed here.
                case TypeParametrageComptaCollaboratif.Preference8_CaisseUnSeulMontant:
                case TypeParametrageComptaCollaboratif.Preference9_CaisseMontantCaisseSaisi:
                case TypeParametrageComptaCollaboratif.Preference10_CaisseControlerMontantCaisse:
                case TypeParametrageComptaCollaboratif.Preference11_CaisseEdition:
                    PreferenceComptaView<TypeParametrageComptaCollaboratif> preferenceCptCaisse = this.CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference7_CaisseSaisiePar);
                    if (preferenceCptCaisse != null && (bool?)preferenceCptCaisse.ValeurEsclave.Valeur == false)
                    {
                        preference.Accessibilite = RightType.ReadOnly;
                    }
                    break;
                // Default bank, cash and waiting accounts follow the usage mode stored in
                // Preference16_TiersContrePartieEnCaisse, evaluated separately for each level.
                case TypeParametrageComptaCollaboratif.Preference2_CptBanqueParDefaut:
                case TypeParametrageComptaCollaboratif.Preference3_CptCaisseParDefaut:
                case TypeParametrageComptaCollaboratif.Preference4_CptAttenteParDefaut:
                    VerifierAccessibiliteAvecModeUtilisation(preference, TypeParametrageComptaCollaboratif.Preference16_TiersContrePartieEnCaisse);
                    break;
                // The preference naming the account type that allows entry depends only on the
                // bank-write authorization.
                case TypeParametrageComptaCollaboratif.Preference57_CptAutorisantSaisiePref:
                    VerifierAccessibiliteAvecAutoriserEcritureBanque(preference);
                    break;
                // These two are first gated by the bank-write authorization. They then stay
                // editable only if Preference57 selects TypeCompteCynebexFact.Compte.
                case TypeParametrageComptaCollaboratif.Preference21_CotrepartieCaisseEspece:
                case TypeParametrageComptaCollaboratif.Preference58_CptAutorisantSaisiePref:
                    VerifierAccessibiliteAvecAutoriserEcritureBanque(preference);
                    VerifierAccessibiliteAvecTypeCpt(preference, TypeCompteCynebexFact.Compte);
                    break;
                // Cash and bank counterpart preferences use the same two checks, but require
                // TypeCompteCynebexFact.Affaire in Preference57.
                case TypeParametrageComptaCollaboratif.Preference22_CotrepartieCaisseCheque:
                case TypeParametrageComptaCollaboratif.Preference23_CotrepartieCaisseVirement:
                case TypeParametrageComptaCollaboratif.Preference24_CotrepartieCaisseDivers:
                case TypeParametrageComptaCollaboratif.Preference25_CotrepartieCaisseFactureAchats:
                case TypeParametrageComptaCollaboratif.Preference26_CotrepartieCaisseFactureVentes:
                case TypeParametrageComptaCollaboratif.Preference27_CotrepartieCaisseNoteFrais:
                case TypeParametrageComptaCollaboratif.Preference59_CotrepartieBanqueEspece:
                case TypeParametrageComptaCollaboratif.Preference60_CotrepartieBanqueCheque:
                case TypeParametrageComptaCollaboratif.Preference61_CotrepartieBanqueVirement:
                case TypeParametrageComptaCollaboratif.Preference62_CotrepartieBanqueDivers:
                case TypeParametrageComptaCollaboratif.Preference63_CotrepartieBanqueFactureAchats:
                case TypeParametrageComptaCollaboratif.Preference64_CotrepartieBanqueFactureVentes:
                    VerifierAccessibiliteAvecAutoriserEcritureBanque(preference);
                    VerifierAccessibiliteAvecTypeCpt(preference, TypeCompteCynebexFact.Affaire);
                    break;
            }

            //Cas de la saisie des pieces non autorisée 
            var prefCptCaisse = this.CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference9_CaisseMontantCaisseSaisi);
            // Runs after the switch, so for Preference11_CaisseEdition a false slave value of
            // Preference9_CaisseMontantCaisseSaisi forces ReadOnly even if the Preference7 check
            // left it editable.
            if (prefCptCaisse != null &&
                preference.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference11_CaisseEdition &&
                (bool?)prefCptCaisse.ValeurEsclave.Valeur == false)
            {
                preference.Accessibilite = RightType.ReadOnly;
            }

        }


        /// <summary>
        /// Permet de modifie l'accessibilité de la pref caisse
        /// </summary>
        /// <param name="accessibilite"></param>
        /// <param name="typeParametrageComptaCollaboratif"></param>
        private void ChangerAccessibilitePreferenceCaisse(RightType accessibilite, TypeParametrageComptaCollaboratif typeParametrageComptaCollaboratif)
        {
            // Sets only the slave-level Accessibilite of the target preference; the master and
            // standard levels are untouched. A target missing from CurrentItems is ignored.
            PreferenceComptaView<TypeParametrageComptaCollaboratif> prefCaisseCoherence = this.CurrentItems.FirstOrDefault(pref => pref.EnumIdentifiant == typeParametrageComptaCollaboratif);
            if (prefCaisseCoherence != null)
            {
                prefCaisseCoherence.Accessibilite = accessibilite;
            }
        }

        /// <summary>
        /// Permet de modifier l'accessibilité d'un champ si il dépend du paramètre passer en paramètre
        /// </summary>
        /// <param name="preference"></param>
        /// <param name="typeParamVerif"></param>
        private void VerifierAccessibiliteAvecModeUtilisation(PreferenceComptaView<TypeParametrageComptaCollaboratif> preference, TypeParametrageComptaCollaboratif typeParamVerif)
        {
            // The dependent preference may be null; each of the three helpers then leaves its
            // level unchanged.
            PreferenceComptaView<TypeParametrageComptaCollaboratif> paramDependant = this.CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == typeParamVerif);
            // All three levels are evaluated independently, each from the matching level value of
            // the driving preference.
            DonnerAccessibilite(preference, paramDependant);
            DonnerAccessibiliteMaitre(preference, paramDependant);
            DonnerAccessibiliteStandard(preference, paramDependant);
        }
        /// <summary>
        /// Donne l'accessibilité en fonction du mode de traitement uniquement sur l'esclave
        /// </summary>
        /// <param name="preference"></param>
        /// <param name="paramDependant"></param>
        private void DonnerAccessibilite(PreferenceComptaView<TypeParametrageComptaCollaboratif> preference, PreferenceComptaView<TypeParametrageComptaCollaboratif> paramDependant)
        {
            // A level at None is never overwritten, so preferences without a slave level keep it
            // hidden.
            if (preference.Accessibilite != RightType.None)
            {
                if (paramDependant != null && paramDependant.ValeurEsclave != null)
                {
                    ModeUtilisation? mode = paramDependant.ValeurEsclave.Valeur as ModeUtilisation?;
                    // Standard mode or no mode gives Update, any other mode ReadOnly. A value that
                    // is not a ModeUtilisation also reads as null here, so it unlocks the
                    // preference.
                    RightType accessibilite = mode == ModeUtilisation.Standard || mode == null ? RightType.Update : RightType.ReadOnly;
                    preference.Accessibilite = accessibilite;
                }
            }
        }

        /// <summary>
        /// Donne l'accessibilité en fonction du mode de traitement uniquement sur le maître
        /// </summary>
        /// <param name="preference"></param>
        /// <param name="paramDependant"></param>
        private void DonnerAccessibiliteMaitre(PreferenceComptaView<TypeParametrageComptaCollaboratif> preference, PreferenceComptaView<TypeParametrageComptaCollaboratif> paramDependant)
        {
            // Same rule as DonnerAccessibilite, applied to AccessibiliteMaitre from the driving
            // preference's ValeurMaitre.
            if (preference.AccessibiliteMaitre != RightType.None)
            {
                if (paramDependant != null && paramDependant.ValeurMaitre != null)
                {
                    ModeUtilisation? mode = paramDependant.ValeurMaitre.Valeur as ModeUtilisation?;
                    RightType accessibiliteMaitre = mode == ModeUtilisation.Standard || mode == null ? RightType.Update : RightType.ReadOnly;
                    preference.AccessibiliteMaitre = accessibiliteMaitre;
                }
            }
        }

        /// <summary>
        /// Donne l'accessibilité en fonction du mode de traitement uniquement sur le standard
        /// </summary>
        /// <param name="preference"></param>
        /// <param name="paramDependant"></param>
        private void DonnerAccessibiliteStandard(PreferenceComptaView<TypeParametrageComptaCollaboratif> preference, PreferenceComptaView<TypeParametrageComptaCollaboratif> paramDependant)
        {
            // Same rule again, applied to AccessibiliteStandard from ValeurStandard.
            if (preference.AccessibiliteStandard != RightType.None)
            {
                if (paramDependant != null && paramDependant.ValeurStandard != null)
                {
                    ModeUtilisation? mode = paramDependant.ValeurStandard.Valeur as ModeUtilisation?;
                    RightType accessibiliteStandard = mode == ModeUtilisation.Standard || mode == null ? RightType.Update : RightType.ReadOnly;
                    preference.AccessibiliteStandard = accessibiliteStandard;
                }
            }
        }

        /// <summary>
        /// Verication de l'accessibilité de l'autorisation ecriture banque avec l'accessibilité de la preference
        /// </summary>
        private void VerifierAccessibiliteAvecAutoriserEcritureBanque(PreferenceComptaView<TypeParametrageComptaCollaboratif> preference)
        {
            // Gates a preference on Preference20_AutorisationEcritureBanque; if that preference is
            // absent nothing changes.
            PreferenceComptaView<TypeParametrageComptaCollaboratif> paramDependant = this.CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference20_AutorisationEcritureBanque);
            // Only the most specific level that is not None is adjusted: slave first, then master,
            // then standard. The lower levels are left as they are.
            bool? autorisationEcritureBanque = null;
            if (paramDependant != null)
            {

                if (preference.Accessibilite != RightType.None)
                {
                    // At the slave level the authorization falls back from slave to master to
                    // standard value. Only true gives Update, so false, null or a non-bool value
                    // gives ReadOnly.
                    autorisationEcritureBanque = DonnerValeurAUtiliser(paramDependant.ValeurEsclave, paramDependant.ValeurMaitre, paramDependant.ValeurStandard) as bool?;
                    preference.Accessibilite = (autorisationEcritureBanque.HasValue && autorisationEcritureBanque.Value) ? RightType.Update : RightType.ReadOnly;
                }
                else
                {
                    // At the master level the slave value is skipped, so the authorization comes
                    // from master, then standard.
                    if (preference.AccessibiliteMaitre != RightType.None)
                    {
                        autorisationEcritureBanque = DonnerValeurAUtiliser(null, paramDependant.ValeurMaitre, paramDependant.ValeurStandard) as bool?;
                        preference.AccessibiliteMaitre = (autorisationEcritureBanque.HasValue && autorisationEcritureBanque.Value) ? RightType.Update : RightType.ReadOnly;
                    }
                    else
                    {
                        if (preference.AccessibiliteStandard != RightType.None)
                        {
                            // At the standard level only the standard value counts.
                            autorisationEcritureBanque = DonnerValeurAUtiliser(null, null, paramDependant.ValeurStandard) as bool?;
                            preference.AccessibiliteStandard = (autorisationEcritureBanque.HasValue && autorisationEcritureBanque.Value) ? RightType.Update : RightType.ReadOnly;
                        }

                    }
                }
            }

        }

        /// <summary>
        /// Permet de récupéré la valeur à prendre en compte
        /// </summary>
        /// <param name="valeurEsclave"></param>
        /// <param name="valeurMaitre"></param>
        /// <param name="valeurStandard"></param>
        private object DonnerValeurAUtiliser(PreferenceComptaValeurView valeurEsclave, PreferenceComptaValeurObligatoireView valeurMaitre, PreferenceComptaValeurObligatoireView valeurStandard)
        {
            // Returns the first non-null Valeur among the given levels in slave, master, standard
            // order. Example: slave present with null Valeur and master true gives true. A level
            // passed as null is skipped, and all null gives null.
            object valeur = null;
            //recup de la valeur esclave
            if (valeurEsclave != null)
            {
                valeur = valeurEsclave.Valeur;
            }
            //recup de la valeur maitre
            if (valeurMaitre != null && valeur == null)
            {
                valeur = valeurMaitre.Valeur;
            }
            //recup de la valeur Standard
            if (valeurStandard != null && valeur == null)
            {
                valeur = valeurStandard.Valeur;
            }

            return valeur;
        }

        /// <summary>
        /// Verifie l'accessibilité de la preferece par rapport au type de compte autorisant la saisie
        /// </summary>
        /// <param name="preference"></param>
        private void VerifierAccessibiliteAvecTypeCpt(PreferenceComptaView<TypeParametrageComptaCollaboratif> preference, TypeCompteCynebexFact typeCompteAutorisantSaisiePreference)
        {
            // The required account type comes from Preference57_CptAutorisantSaisiePref; if it is
            // absent the accessibility is left unchanged.
            PreferenceComptaView<TypeParametrageComptaCollaboratif> paramDependant = this.CurrentItems.FirstOrDefault(a => a.EnumIdentifiant == TypeParametrageComptaCollaboratif.Preference57_CptAutorisantSaisiePref);
            if (paramDependant != null)
            {
                // Only an editable level is checked, so this can lower Update to ReadOnly after
                // the bank-write check but never unlock a ReadOnly level.
                if (preference.Accessibilite != RightType.None && preference.Accessibilite != RightType.ReadOnly)
                {
                    var typeCompteAutoriseSaisiePieceCaisse = DonnerValeurAUtiliser(paramDependant.ValeurEsclave, paramDependant.ValeurMaitre, paramDependant.ValeurStandard);
                    TypeCompteCynebexFact typeCompte;
                    // The stored value is matched through its string form, so a boxed enum, its
                    // name or its numeric text all parse. A null or unparsable value leaves the
                    // level unchanged.
                    if (typeCompteAutoriseSaisiePieceCaisse != null && Enum.TryParse(typeCompteAutoriseSaisiePieceCaisse.ToString(), out typeCompte))
                    {
                        // Example: Preference57 holds Affaire and the caller requires Compte,
                        // giving ReadOnly; a matching type gives Update.
                        preference.Accessibilite = (typeCompte == typeCompteAutorisantSaisiePreference) ? RightType.Update : RightType.ReadOnly;
                    }
                }
                else
                {
                    // Reached when the slave level is None or already ReadOnly; the master level
                    // is then checked with master-then-standard fallback.
                    if (preference.AccessibiliteMaitre != RightType.None && preference.AccessibiliteMaitre != RightType.ReadOnly)
                    {
                        var typeCompteAutoriseSaisiePieceCaisse = DonnerValeurAUtiliser(null, paramDependant.ValeurMaitre, paramDependant.ValeurStandard);
                        TypeCompteCynebexFact typeCompte;
                        if (typeCompteAutoriseSaisiePieceCaisse != null && Enum.TryParse(typeCompteAutoriseSaisiePieceCaisse.ToString(), out typeCompte))
                        {
                            preference.AccessibiliteMaitre = (typeCompte == typeCompteAutorisantSaisiePreference) ? RightType.Update : RightType.ReadOnly;
                        }
                    }
                    else
                    {
                        // Last resort: the standard level, using only the standard value.
                        if (preference.AccessibiliteStandard != RightType.None && preference.AccessibiliteStandard != RightType.ReadOnly)
                        {
                            var typeCompteAutoriseSaisiePieceCaisse = DonnerValeurAUtiliser(null, null, paramDependant.ValeurStandard);
                            TypeCompteCynebexFact typeCompte;
                            if (typeCompteAutoriseSaisiePieceCaisse != null && Enum.TryParse(typeCompteAutoriseSaisiePieceCaisse.ToString(), out typeCompte))
                            {
                                preference.AccessibiliteStandard = (typeCompte == typeCompteAutorisantSaisiePreference) ? RightType.Update : RightType.ReadOnly;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Règle métier appruvant les comptes par défaut
        /// </summary>
        /// <param name="listePreference"></param>
        protected override void ApresChargementListePreferenceCompta(List<PreferenceCompta<TypeParametrageComptaCollaboratif>> listePreference)
        {
            // Post-load processing of the preference list is delegated to
            // ComptaCollaboratifPrefRules.
            ComptaCollaboratifPrefRules.ApresChargementListePreferenceCompta(listePreference);
        }

        /// <summary>
        /// Permet de faire le controle sur la valeur saisie dans le champs
        /// </summary>
        /// <param name="listePreferenceCompta">Preference compta à contrôler</param>
        /// <returns></returns>
        protected override BusinessResult Controler(IEnumerable<PreferenceCompta<TypeParametrageComptaCollaboratif>> listePreferenceCompta)
        {
            // Validation is delegated to the rules class together with NiveauModifiable, so the
            // checks can depend on which level is being edited.
            return ComptaCollaboratifPrefRules.Controler(listePreferenceCompta, this.NiveauModifiable);
        }

        /// <summary>
        /// Initialisation des paramètres de la recherche de comptes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompteIntervalleLookupModuleInitialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Account interval lookups refuse unknown accounts. They are filtered on the default
            // context's IdEntreprise as dossier and on the current dossier's default exercise.
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.Filtres.FiltreCompte.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            e.Params.Filtres.FiltreCompte.ExerciceId = InstanceFor(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }

        #endregion

        #endregion
    }
}
