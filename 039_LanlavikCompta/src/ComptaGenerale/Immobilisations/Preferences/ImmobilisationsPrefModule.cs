/*
 * Drives the fixed-asset preference screen on top of PreferenceDossierModuleBase, supplying its
 * data provider, its lookups and its access rules. At construction it listens to the
 * initialisation of preference views. For the web fixed-asset activation zone, it sets that zone
 * to read-only or editable according to the dossier's general preferences. For journal-interval
 * preferences, it returns the journal-interval lookup kind and hooks the lookup's Initialize
 * event, so the lookup is filtered to the current dossier, its default exercise and OD journals.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.LookupKinds;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences
{
    /// <summary>
    /// Module pour la vue des preferences des immobilisations
    /// </summary>
    public class ImmobilisationsPrefModule : PreferenceDossierModuleBase<CO_PrefImmobilisations, ImmobilisationsPrefDataProvider, ParametrageImmobilisationsPrefAttribute, TypeParametrageImmobilisations>
    {
        public ImmobilisationsPrefModule()
        {
            // The event belongs to a shared static view instance, so each module created adds its
            // own handler there.
            PreferenceComptaView<TypeParametrageImmobilisations>.PreferenceComptaViewInstance.Initialized += this.PreferenceComptaViewInstance_Initialized;
        }

        private void PreferenceComptaViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<PreferenceCompta<TypeParametrageImmobilisations>, PreferenceComptaView<TypeParametrageImmobilisations>> e)
        {
            // il faut recalculer la valeur lors de chaque nouveau chargement du dossier car la valeur est gerée par le serveur
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            // Only the web fixed-asset activation zone has its accessibility recomputed; other
            // preferences keep the accessibility they already had.
            if (e.EntityView.EnumIdentifiant == TypeParametrageImmobilisations.ZoneActivationImmobilisationsWeb)
            {            
                e.EntityView.Accessibilite = this.LectureSeulSiImmoDesactive();
            }
        }

        /// <summary>
        /// Starts at Update and drops to ReadOnly only when the general preferences load, the
        /// machine is not an employee machine, and the web module cannot be activated. For example,
        /// a loaded dossier on a non-employee machine whose preferences fail EstActivable gets
        /// ReadOnly. When loading fails, the violations are shown and Update is kept.
        /// </summary>
        private RightType LectureSeulSiImmoDesactive()
        {
            RightType rightType = RightType.Update;

            BusinessResult<CO_PrefGenerale> brPrefGenerale = this.InstanceFor<PrefGeneraleDataProvider>().ChargerSynthese(EntreeComptaUIContext.GetContext(this).DossierId);

            if (brPrefGenerale.IsSuccessAndNotNull)
            {
                if (!ApplicationHelper.TryIsEmployeeMachine() && !ModuleAccesImmobilisationsVersWebRules.EstActivable(brPrefGenerale.Value))
                {
                    rightType = RightType.ReadOnly;
                }
            }
            else
            {
                Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(brPrefGenerale, false);
            }

            return rightType;
        }

        #region Overrides

        /// <summary>
        /// Accesseur sur le DataProvider.
        /// </summary>
        public override PreferenceDataProviderBase<ImmobilisationsPrefDataProvider, CO_PrefImmobilisations, ParametrageImmobilisationsPrefAttribute, TypeParametrageImmobilisations, Guid> DataProvider
        {
            get
            {
                // Resolved through InstanceFor on each access rather than kept in a field.
                return this.InstanceFor<ImmobilisationsPrefDataProvider>();
            }
        }

        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypeParametrageImmobilisations preferenceEnum, DynamicCell cellule)
        {
            switch (typeDonnee)
            {
                // Each call for a journal-interval cell registers the filter handler on that
                // cell's lookup events before returning the kind, so the filters apply when the
                // lookup initialises.
                case TypeDonneePreference.JournalIntervalle:
                    // On charge ici les intervalles pour ce dossier pour le mois ouvert pour la formule journal de reevaluation des
                    // immobilisations sans modifier le jeu d'intervalles du dossier.
                    JournalIntervalleLookupModule.LookupEvents[cellule].Initialize += JournauxPrefModule_Initialize;
                    return LookupKindsManager.GetKind("CO.Journaux.JournalIntervalleLookupKind");
            }

            // Every other data type falls back to the base module's lookup.
            return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
        }

        /// <summary>
        /// Methode executee a la reception de l'evenement Initialize du lookup module pour intervalles de journaux.
        /// </summary>
        /// <param name="sender">Source de l'evenement</param>
        /// <param name="e">Arguments de l'evenement</param>
        private void JournauxPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // Ties the lookup to the current dossier and its default exercise, with non-monthly
            // journals only.
            e.Params.Filtres.DossierId = EntreeComptaUIContext.GetContext(this).DossierId;
            e.Params.Filtres.ExerciceId = this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
            e.Params.Filtres.EstMensuel = false;

            e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>();
            // OD is the only journal type offered.
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.OD);

            // Values that are not in the list cannot be typed into the cell.
            e.Params.AutoriseSaisieInexistant = false;
        }

        protected override bool GererRegroupement
        {
            get
            {
                // Grouping is always enabled for the fixed-asset preferences.
                return true;
            }
        }
        #endregion Overrides
    }
}
