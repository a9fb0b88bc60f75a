/*
 * Builds the folder-level preferences screen for journal entry and its module, which trims and
 * adjusts the preference list before it is shown. The form creates the module through the factory
 * and forwards the two parameter-change events to it. When the list loads, the module drops
 * entries by group, using the general preferences (quantity and analytical management) and whether
 * the company manages currencies. For each preference, the module picks the lookup kind and data
 * type from the preference's data type. It also sets each preference's visibility from the same
 * general preferences or from VAT handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.LookupKinds;
using System.Text;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Interaction logic for SaisieEcrituresPrefDossierForm.xaml
    /// </summary>
    public partial class SaisieEcrituresPrefDossierForm : Lanlavik.Progiciel.Windows.UIForm
    {
        public SaisieEcrituresPrefDossierForm()
        {
            // The module must be created before either event fires, because both handlers reach it
            // through Module.
            InitializeComponent();
            InitializeModule();
            this.PrepareParamChanged += new EventHandler<Lanlavik.Windows.ParamChangeEventArgs>(SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged);
            this.ParamChanged += new EventHandler<Lanlavik.Windows.ParamChangeEventArgs>(SaisiePrefTransfertsPosteServeurForm_ParamChanged);
        }
        #region --Preparation/Modification de Rubrique
        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            Module.PrepareRubriqueChanged(sender, e);
        }

        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            // The layout is refreshed before the module handles the change, so the module sees the
            // updated visual state.
            this.UpdateLayout(); Module.RubriqueChanged(sender, e);
        }
        #endregion

        private void InitializeModule()
        {
            this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<SaisieEcrituresPrefDossierModule>();
        }

        /// <summary>
        /// super type de module
        /// </summary>
        public SaisieEcrituresPrefDossierModule Module
        {
            get
            {
                // The 'as' cast returns null instead of throwing when InternalModule holds another
                // module type.
                return this.InternalModule as SaisieEcrituresPrefDossierModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }
    }
    public class SaisieEcrituresPrefDossierModule : PreferenceDossierModuleBase<CO_PrefEcritureDossier, SaisieEcrituresPrefDossierDataProvider, SaisieEcrituresPrefDossierAttribute, TypeSaisieEcrituresPrefDossier>
    {
        /// <summary>
        /// Resolved again through InstanceFor on every access; nothing is cached in a field.
        /// </summary>
        private ContextDossierCourant DossierCourant => InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
        
        public override PreferenceDataProviderBase<SaisieEcrituresPrefDossierDataProvider, CO_PrefEcritureDossier, SaisieEcrituresPrefDossierAttribute, TypeSaisieEcrituresPrefDossier, Guid> DataProvider => InstanceFor<SaisieEcrituresPrefDossierDataProvider>(SaisieEcrituresPrefDossierDataProvider.Description);

        protected override bool GererRegroupement => true;
        
        /// <summary>
        /// Runs after the preference list is loaded and changes it in place; whatever is still in
        /// the list afterwards is what the screen shows.
        /// </summary>
        protected override void ApresChargementListePreferenceCompta(List<PreferenceCompta<TypeSaisieEcrituresPrefDossier>> listePreference)
        {
            // La préférence 'RegroupementDevise' est désormais éditable seulement via le splitter
            PreferenceCompta<TypeSaisieEcrituresPrefDossier> prefCompta = listePreference.Find(e => e.EnumIdentifiant == TypeSaisieEcrituresPrefDossier.RegroupementDevise);
            listePreference.Remove(prefCompta);

            // The general preferences are loaded for IdConcept; they decide whether the quantity
            // and analytical groups are kept.
            BusinessResult<CO_PrefGenerale> result = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(IdConcept);

            if (CheckBusinessResult(result))
            {
                string regSaisieQte = ApplicationResources.Instance.GetString("ReferenceResources.CO_COMMUN.RegroupementPref.SaisieQtes");
                // Only an explicit false removes the group: GestQte = null gives false && ..., so
                // the quantity group stays; GestQte = false gives true, so every entry in that
                // group is removed.
                SupprimerPreferencesParRegroupement(listePreference, result.Value.GestQte != null && result.Value.GestQte == false, regSaisieQte);
                
                string regSaisieAnal = ApplicationResources.Instance.GetString("ReferenceResources.CO_COMMUN.RegroupementPref.SaisieAnalytique");
                SupprimerPreferencesParRegroupement(listePreference, result.Value.GestAnal != null && result.Value.GestAnal == false, regSaisieAnal);
            }
            else
            {
                // If the general preferences cannot be loaded, the module is marked critical and
                // no group is removed on their account.
                IsCriticalState = true;
            }

            // Si l'utilisateur gère qu'une seule devise, tous les autres regroupement sont opaques pour le module de saisie
            listePreference.Remove(listePreference.Find(pref => pref.EnumIdentifiant.HasFlag(TypeSaisieEcrituresPrefDossier.Alternative_ChoisirDevisePourAffichageDynamique)));
            // The template folder always keeps the currency group, as does a folder with no
            // company attached.
            if(!DossierCourant.EstDossierEtalon && DossierCourant.Entreprise != null && !DossierCourant.Entreprise.Description.InformationsComptables.EstGestionDevise)
            {
                // The group to drop is the one holding the first preference flagged
                // VarietePriseEnCompte; every preference whose Regroupement equals it is removed.
                listePreference.RemoveWhere(p => string.Equals(p.Regroupement, listePreference.First(pref => pref.EnumIdentifiant.HasFlag(TypeSaisieEcrituresPrefDossier.VarietePriseEnCompte)).Regroupement));
            }
        }

        /// <summary>
        /// Removes every preference whose Regroupement equals the given name, only when condition
        /// is true; the string comparison is ordinal and case-sensitive.
        /// </summary>
        private static void SupprimerPreferencesParRegroupement(List<PreferenceCompta<TypeSaisieEcrituresPrefDossier>> listePreference, bool condition, string regroupement)
        {
            if (condition == true)
            {
                listePreference.RemoveAll(e => string.Equals(e.Regroupement, regroupement));
            }
        }


        /// <summary>
        /// Maps a preference's data type to the named lookup kind for its cell; any type not listed
        /// here is resolved by the base module.
        /// </summary>
        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypeSaisieEcrituresPrefDossier preferenceEnum, DynamicCell cellule)
        {
           LookupKindBase kind;

            switch (typeDonnee)
            {
                case TypeDonneePreference.TypePauseCurseur:
                    kind = LookupKindsManager.GetKind("CO.Ecritures.ModeCurseurLookupKind");
                    break;
                case TypeDonneePreference.Permanence:
                    kind = LookupKindsManager.GetKind("CO.Ecritures.PermanenceLookupKind");
                    break;
                case TypeDonneePreference.CompteIntervalle:
                    // Attaches the filter initializer to this cell's lookup events before
                    // returning the kind, so the account search is restricted as soon as it is
                    // first opened.
                    CompteIntervalleLookupModule.LookupEvents[cellule].Initialize += CompteIntervalleLookupModuleInitialize;
                    kind = LookupKindsManager.GetKind("CO.Comptes.CompteIntervalleLookupKind");
                    break;
                case TypeDonneePreference.MasqueCompte:
                    kind = LookupKindsManager.GetKind("CO.Ecritures.MasqueSaisieEcritureLookupKind");
                    break;

                case TypeDonneePreference.TypeTauxChange:
                    kind = LookupKindsManager.GetKind("CO.Ecritures.TypeTauxChangeLookupKind");
                    break;

                default:
                    kind = base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
                    break;
            }

            return kind;
        }
        /// <summary>
        /// Méthode qui est appelé pour initialiser le filter lors première l'accès (first call) sur la recherche d'un compte
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompteIntervalleLookupModuleInitialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Rejects account numbers that do not exist, then limits the search to the current
            // company and its default fiscal year.
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.DefaultContext.IdEntreprise;
            e.Params.Filtres.FiltreCompte.ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }

        /// <summary>
        /// Cursor pause and permanence values are stored as integers and account masks as strings;
        /// CompteIntervalle, TypeTauxChange and every other type use the base module's data type.
        /// </summary>
        public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            DynamicDataType dataType;

            switch (typeDonnee)
            {
                case TypeDonneePreference.TypePauseCurseur:
                case TypeDonneePreference.Permanence:
                    dataType = DynamicDataType.Integer;
                    break;
                case TypeDonneePreference.MasqueCompte:
                    dataType = DynamicDataType.String;
                    break;
                default:
                    dataType = base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
                    break;
            }

            return dataType;
        }

        /// <summary>
        /// Adjusts a preference's accessibility after it is loaded; preferences not listed below
        /// keep what they already had.
        /// </summary>
        protected override void SurchargerAccessibilite(PreferenceComptaView<TypeSaisieEcrituresPrefDossier> preference)
        {
            BusinessResult<CO_PrefGenerale> booleanResult;

            switch (preference.EnumIdentifiant)
            {
                case TypeSaisieEcrituresPrefDossier.ZonesQuantite:
                case TypeSaisieEcrituresPrefDossier.ZonesPeriode:
                    // Unlike the list trimming, this load uses the UI context's DossierId rather
                    // than IdConcept.
                    booleanResult = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

                    if (CheckBusinessResult(booleanResult) && booleanResult.Value != null)
                    {
                        // Here a null GestQte also hides the quantity and period zones; only true
                        // makes them editable, whereas the list trimming above removes them only
                        // on an explicit false.
                        RightType typeAccessibilite = booleanResult.Value.GestQte == null || booleanResult.Value.GestQte == false ? RightType.Hidden : RightType.Update;

                        // If the load fails or returns no value, accessibility is left unchanged.
                        AffecterAccessibilite(preference, typeAccessibilite);
                    }
                    break;
                case TypeSaisieEcrituresPrefDossier.ZonesAnalytiques_EmpreinteAnalytique:

                    booleanResult = InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

                    if (CheckBusinessResult(booleanResult) && booleanResult.Value != null)
                    {
                        // Same rule with GestAnal: null or false hides the analytical fingerprint
                        // preference, and true makes it editable.
                        RightType typeAccessibilite = booleanResult.Value.GestAnal == null || booleanResult.Value.GestAnal == false ? RightType.Hidden : RightType.Update;

                        AffecterAccessibilite(preference, typeAccessibilite);
                    }
                    break;
                case TypeSaisieEcrituresPrefDossier.ToleranceWAlertesDC:
                case TypeSaisieEcrituresPrefDossier.ToleranceAlertesDC:
                    // The accessibility of the tolerance alerts depends on their configured
                    // accessibility and on whether the current folder manages VAT.
                    RightType typeAccessibilite2 = DetermineAccessibilitePreference(preference.ConfigAccessibilite.Entity, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).GereTVA) ;
                    AffecterAccessibilite(preference, typeAccessibilite2);
                    // La valeur d'esclave doit être rempli par défaut sinon on a un blocage au moment de la sauvegarde à cause du validator de PreferenceComptaValeurView
                    if (preference.Accessibilite == RightType.Hidden && preference.ConfigAccessibilite.ValeurParDefautSiNonActif != null)
                    {
                        IPreferenceComptaValeurView esclave = preference.ValeurEsclave;
                        esclave.BeginEdit(); // On doit appeler EndEdit dans un prefDataprovider juste avant la sauvegarde
                        esclave.Valeur = preference.ConfigAccessibilite.ValeurParDefautSiNonActif;
                    }
                    break;

            }

        }

        /// <summary>
        /// Defers entirely to the base module's rule.
        /// </summary>
        public override bool ObtenirCanExecuteCommandeDePreference(PreferenceComptaView<TypeSaisieEcrituresPrefDossier> preferenceComptaView)
        {
            return base.ObtenirCanExecuteCommandeDePreference(preferenceComptaView);
        }

        /// <summary>
        /// Defers entirely to the base module's action.
        /// </summary>
        protected override Action<PreferenceComptaView<TypeSaisieEcrituresPrefDossier>> ObtenirExecutedCommandeDePreference(PreferenceComptaView<TypeSaisieEcrituresPrefDossier> preferenceComptaView)
        {
            return base.ObtenirExecutedCommandeDePreference(preferenceComptaView);
        }
    }
}
