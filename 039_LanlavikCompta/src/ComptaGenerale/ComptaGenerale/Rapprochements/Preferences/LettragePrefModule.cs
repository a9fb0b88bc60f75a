/*
 * Drives the lettering preference grid of a dossier on top of PreferenceDossierModuleBase. The
 * constructor hooks a Changing handler on the shared ValeurAffichee descriptor, and that handler
 * rejects a negative ToleranceMaximum. ObtenirFormatTextDepuisTypePreference picks the input mask
 * for each preference, and ObtenirLookupKindDepuisTypeDonnee picks its lookup. For account and
 * journal ranges, it also subscribes per-cell Initialize handlers that narrow the lookup to the
 * current dossier and its default exercise. After loading, ApresChargementListePreferenceCompta
 * drops the currency-gap group for companies without currency management.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;

using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using LookupKinds = Lanlavik.Windows.Lookups.LookupKinds;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    /// <summary>
    /// Classe MainModule de la forme
    /// </summary>
    public class LettragePrefModule : PreferenceDossierModuleBase<CO_PrefLettrage, LettragePrefDataProvider, PrefLettrageAttribute, TypePrefLettrage>
    {
        /// <summary>
        /// Accès à la classe pour informations on contexte dossier
        /// </summary>
        private ContextDossierCourant DossierCourant
        {
            // No field backs this property: each read asks InstanceFor for the
            // ContextDossierCourant registered under its Description.
            get { return InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description); }
        }

        /// <summary>
        /// Cree un nouveau module.
        /// </summary>
        public LettragePrefModule()
        {
            ((UpdatablePropertyDescriptor<PreferenceComptaValeur, PreferenceComptaValeurView, object>)PreferenceComptaValeurView.ValeurAfficheeProperty).Changing
                                                                                                                                                         += this.ValeurAfficheeProperty_Changing;
        }

        /// <summary>
        /// Méthode appelée lorsque le MontantMaximum est en changement de valeur
        /// </summary>
        /// <param name="sender">destinataire de l'event</param>
        /// <param name="e">variable de changement</param>
        private void ValeurAfficheeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
        {
            // The Changing event belongs to a descriptor reached through a static member of
            // PreferenceComptaValeurView, so it also fires for views of other modules. Only views
            // owned by this module are checked.
            if (!ReferenceEquals(e.EntityView.Module, this))
            {
                return;
            }
            // Only the ToleranceMaximum preference is validated, identified through the grid's
            // current item. A null proposed value skips the check.
            if (this.CurrentItems.CurrentItem.EnumIdentifiant == TypePrefLettrage.ToleranceMaximum && e.ProposedValue != null)
            {
                decimal toleranceMaximum;
                // The proposal goes through ToString and is parsed with the current culture. Text
                // that does not parse is not flagged here, and zero is allowed: -0.01 fails, while
                // 0 and 12.5 pass.
                if (decimal.TryParse(e.ProposedValue.ToString(), out toleranceMaximum) == true && toleranceMaximum < 0.00M)
                {
                    // The error is attached to the view's Valeur property and carries the resource
                    // key of the negative amount message.
                    e.BusinessResult.AddError(() => e.EntityView.Valeur,
                                              BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                              "ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.LettragePrefForm.ErreurMontantNegatif");
                }
            }
        }

        /// <summary>
        /// Obtenir une représentation texte du type de préference en fonction de son type.
        /// </summary>
        /// <param name="enumIdentifiant">Enum de préférence.</param>
        /// <returns></returns>
        public override string ObtenirFormatTextDepuisTypePreference(TypePrefLettrage enumIdentifiant)
        {
            string resultat = null;

            // Both tolerance preferences share the four-decimal amount mask. Every other type
            // falls back to the base format.
            if (enumIdentifiant == TypePrefLettrage.ToleranceMaximum || enumIdentifiant == TypePrefLettrage.ToleranceMaximumEcarts)
            {
                resultat = Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceRules.MasqueSaisieMontant4Decimales;
            }
            else
            {
                resultat = base.ObtenirFormatTextDepuisTypePreference(enumIdentifiant);
            }

            return resultat;
        }

        /// <summary>
        /// Ajouter un paramètre de lookup dédié
        /// </summary>
        /// <param name="typeDonnee">Indique le type de donnée à rechercher</param>
        /// <param name="preferenceEnum">l'enum de préférence en cours</param>
        /// <param name="cellule">la cellule en cours qui porte le lookup</param>
        /// <returns></returns>
        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypePrefLettrage preferenceEnum, DynamicCell cellule)
        {
            LookupKindBase resultat;
            // Binary, account range and journal preferences get dedicated lookup kinds fetched by
            // registered name. Any other data type is left to the base class.
            switch (typeDonnee)
            {
                case TypeDonneePreference.Binaire:
                    resultat = Windows.Lookups.LookupKinds.LookupKindsManager.GetKind("EnumBooleenLookupCombo");
                    break;
                case TypeDonneePreference.IntervalleCompte:
                    // LookupEvents is keyed by cell, so the handler only applies to this cell's
                    // lookup. The event's delegate type selects the CompteLookupParams overload of
                    // LettragePrefModule_Initialize.
                    CompteIntervalleLookupModule.LookupEvents[cellule].Initialize += this.LettragePrefModule_Initialize;
                    resultat = Windows.Lookups.LookupKinds.LookupKindsManager.GetKind("CO.Comptes.CompteIntervalleLookupKind");
                    break;
                case TypeDonneePreference.Journal:
                    // Same per-cell hook for journals, binding the JournalLookupParams overload
                    // instead.
                    JournalIntervalleLookupModule.LookupEvents[cellule].Initialize += this.LettragePrefModule_Initialize;
                    resultat = Windows.Lookups.LookupKinds.LookupKindsManager.GetKind("CO.Journaux.JournalIntervalleLookupKind");
                    break;

                default:
                    resultat = base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
                    break;
            }

            return resultat;
        }

        /// <summary>
        /// Spécification du lookup Journal
        /// </summary>
        /// <param name="sender">le module</param>
        /// <param name="e">les paramètres du lookup</param>
        private void LettragePrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // Journals are limited to the dossier of the UI context and to the default exercise of
            // the current dossier.
            e.Params.Filtres.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.GetContext(this).DossierId;
            e.Params.Filtres.ExerciceId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            // AutoriseSaisieInexistant and EstMensuel are both forced to false for every journal
            // lookup opened from this grid.
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.Filtres.EstMensuel = false;
            // A new list is created on each initialisation, so nothing from an earlier call is
            // carried over. Eleven journal types are then added.
            e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>();
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.Standard);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.OD);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.AnouveauPhysique);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.Inventaire);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.InventairePhysique);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.PhysiqueReporte);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.SituationIntermediaire);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.SituationIntermediairePhysique);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.TraceAnalytiqueGeree);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.TraceAnalytiqueTransverse);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.ExtraComptable);

            //Renseignement de la liste des Classes des écritures
            e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture>();
            // Entry classes are restricted to Normale and TVA, again in a freshly created list.
            e.Params.Filtres.ListeClassesEcriture.Add(ClasseEcriture.Normale);
            e.Params.Filtres.ListeClassesEcriture.Add(ClasseEcriture.TVA);
        }

        /// <summary>
        /// Spécification du lookup Compte
        /// </summary>
        /// <param name="sender">le module</param>
        /// <param name="e">les paramètres du lookup</param>
        private void LettragePrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // The account range lookup only receives dossier and exercise filters, with no type or
            // class list as journals get.
            e.Params.Filtres.FiltreCompte.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.GetContext(this).DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }

        /// <summary>
        /// Indique si on veut gerer le regroupement (true pour la forme parametrable)
        /// </summary>
        protected override bool GererRegroupement
        {
            // Turns on group handling in the base class. The Regroupement value of each preference
            // is what lets a whole group be removed at once after loading.
            get { return true; }
        }

        /// <summary>
        /// Méthode déclenchée juste après le chargement de la liste.
        /// </summary>
        /// <param name="listePreference">Liste des préférences chargées</param>
        protected override void ApresChargementListePreferenceCompta(List<PreferenceCompta<TypePrefLettrage>> listePreference)
        {
            // Runs only when EstDossierEtalon is false, a company is attached and its
            // EstGestionDevise is off. It removes every preference sharing the Regroupement of the
            // first preference carrying the EcartsDevise flag, tested bitwise so that combined
            // flags match. If that preference sits in group G, every row of G goes, itself
            // included. First throws InvalidOperationException when no preference carries the
            // flag.
            if (!DossierCourant.EstDossierEtalon && DossierCourant.Entreprise != null && !DossierCourant.Entreprise.Description.InformationsComptables.EstGestionDevise)
                listePreference.RemoveWhere(p => p.Regroupement == listePreference.First(pref => (pref.EnumIdentifiant & TypePrefLettrage.EcartsDevise) == TypePrefLettrage.EcartsDevise).Regroupement);
        }

        /// <summary>
        /// Retourne le UIDataProvider
        /// </summary>
        public override PreferenceDataProviderBase<LettragePrefDataProvider, CO_PrefLettrage, PrefLettrageAttribute, TypePrefLettrage, Guid> DataProvider
        {
            // Resolved through InstanceFor with the generic provider base's Description on each
            // read, the same pattern as DossierCourant.
            get { return InstanceFor<LettragePrefDataProvider>(PreferenceDataProviderBase<LettragePrefDataProvider, CO_PrefLettrage, PrefLettrageAttribute, TypePrefLettrage, Guid>.Description); }
        }

    }

}
