/*
 * Specializes the generic dossier preference module for the TVA preference set. While a value is
 * being typed, it validates the proposal for the current preference row. After loading, it hides
 * three entries from the list. For each preference it picks an input mask, a lookup kind and a
 * cell data type. The constructor hooks a value-changing event that is reached through the view
 * type, and the lookup setup attaches per-cell Initialize handlers. The overloaded handlers fill
 * each lookup's filters from the current dossier and its default exercise.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Listes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
    public class TVAPrefModule : PreferenceDossierModuleBase<CO_PrefTVA,
        TVAPrefDataProvider, ParametrageTVAPrefAttribute, TypeParametrageTVA>
    {
        public TVAPrefModule()
        {
            // The event is reached through the view type rather than an instance, so changes from
            // views of any module arrive here; the handler filters them by module.
            PreferenceComptaValeurView.ValeurAfficheeProperty.Changing += ValeurAfficheeProperty_Changing;
        }

        protected override RightType DetermineRightTypeNiveauMaitre()
        {
            // Returns the base result unchanged.
            RightType rightTypeNiveauMaitre = base.DetermineRightTypeNiveauMaitre();

            return rightTypeNiveauMaitre;
        }

        //Vérification de la proposition de nouvelle valeur de la préférence en erreur
        private void ValeurAfficheeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, object> e)
        {
            // Ignores proposals from views whose module is another instance, so one module's rules
            // never add errors to another module's rows.
            if (!ReferenceEquals(e.EntityView.Module, this))
            {
                return;
            }
            // The check depends on which preference row is current, not on the proposed value's
            // type.
            switch (this.CurrentItems.CurrentItem.EnumIdentifiant)
            {
                case TypeParametrageTVA.Taux1:
                case TypeParametrageTVA.Taux2:
                case TypeParametrageTVA.Taux3:
                case TypeParametrageTVA.SeuilMt:

                    decimal montant;
                    // Only a value that parses as a decimal and is below zero adds an error: "-5"
                    // is rejected, while "0", "12.5" or non-numeric text pass this check. Parsing
                    // follows the current culture's number format.
                    if (e.ProposedValue != null && decimal.TryParse(e.ProposedValue.ToString(), out montant) && montant < decimal.Zero)
                    {
                        e.BusinessResult.AddError(() => e.EntityView.Valeur,
                        BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                        ApplicationResources.Instance.GetString(
                        "ComptaGenerale.TVAs.Preferences.TVAPrefForm.ErreurMontantNegatif"));
                    }

                    break;

                case TypeParametrageTVA.JournalDefautEcriRegul:

                    // A null proposal becomes an empty identifier, and the journal load below
                    // still runs with it.
                    string idJournal = e.ProposedValue != null ? e.ProposedValue.ToString() : string.Empty;

                    // Loads the journal from the current dossier and its default exercise, the
                    // same scope the journal lookup uses.
                    BusinessResult<Journal> jrr = this.journalDataProvider.ChargerJournal(EntreeComptaUIContext.GetContext(this).DossierId,
                        this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut, idJournal);

                    // Merging copies any load failure into the proposal's result, so a journal
                    // that cannot be loaded also blocks the value.
                    e.BusinessResult.Merge(jrr);

                    // A loaded journal must be of class Revision or Normale, the same two classes
                    // the journal lookup offers. No extra error is added when the load failed or
                    // returned no journal.
                    if (jrr.IsSuccess && jrr.Value != null && jrr.Value.ClasseEcriture != ClasseEcriture.Revision
                        && jrr.Value.ClasseEcriture != ClasseEcriture.Normale)
                    {
                        e.BusinessResult.AddError(() => e.EntityView.Valeur, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                        ApplicationResources.Instance.GetString("ComptaGenerale.TVAs.Preferences.TVAPrefForm.JournalFiscalMixte"));
                    }

                    break;
            }
        }

        /// <summary>
        /// Resolves the provider through InstanceFor on every access instead of storing it in a
        /// field.
        /// </summary>
        public override PreferenceDataProviderBase<TVAPrefDataProvider, CO_PrefTVA, ParametrageTVAPrefAttribute, TypeParametrageTVA, Guid> DataProvider
        {
            get
            {
                return this.InstanceFor<TVAPrefDataProvider>();
            }
        }

        /// <summary>
        /// Resolved on each use, like DataProvider, for the journal check during validation.
        /// </summary>
        private JournalDataProvider journalDataProvider { get { return this.InstanceFor<JournalDataProvider>();} }

        #region PreferenceDossierModuleBase<CO_PrefTVA,TVAPrefDataProvider,ParametrageTVAPrefAttribute,TypeParametrageTVA> Membres

        /// <summary>
        /// A constant true, so the base class always takes its grouping path for this module.
        /// </summary>
        protected override bool GererRegroupement
        {
            get { return true; }
        }

        /// <summary>
        /// Drops the SeuilMt, JournalMobile and PeriodeDesactiveTVA entries from the loaded list
        /// before it is shown. Each Find/Remove pair removes only the first matching entry.
        /// </summary>
        protected override void ApresChargementListePreferenceCompta(List<PreferenceCompta<TypeParametrageTVA>> listePreference)
        {
            PreferenceCompta<TypeParametrageTVA> preference = listePreference.Find(e=>e.EnumIdentifiant==TypeParametrageTVA.SeuilMt);
            listePreference.Remove(preference);
            preference = listePreference.Find(e => e.EnumIdentifiant == TypeParametrageTVA.JournalMobile);
            listePreference.Remove(preference);
            preference = listePreference.Find(e => e.EnumIdentifiant == TypeParametrageTVA.PeriodeDesactiveTVA);
            listePreference.Remove(preference);
        }

        /// <summary>
        /// Taux1 and SeuilMt get the four-decimal amount mask, and the other rates get the
        /// five-decimal rate mask. Every other preference falls back to the base mask.
        /// </summary>
        public override string ObtenirFormatTextDepuisTypePreference(TypeParametrageTVA enumIdentifiant)
        {
            string str = null;
            switch (enumIdentifiant)
            {
                case TypeParametrageTVA.Taux1:
                case TypeParametrageTVA.SeuilMt:
                    str = PreferenceRules.MasqueSaisieMontant4Decimales;
                    break;

                case TypeParametrageTVA.Taux2:
                case TypeParametrageTVA.Taux3:
                case TypeParametrageTVA.TauxUniqueTouteLaComptabilite:
                case TypeParametrageTVA.TauxRemboursementForfaitaire:
                    str = PreferenceRules.MasqueSaisieTaux5Decimales;
                    break;

                default:
                    str = base.ObtenirFormatTextDepuisTypePreference(enumIdentifiant);
                    break;
            }
            return str;
        }

        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(TypeDonneePreference typeDonnee, TypeParametrageTVA preferenceEnum, Lanlavik.Windows.Data.DynamicCell cellule)
        {
          LookupKindBase kind;

            // Binaire returns a boolean combo directly. Compte, TVA and Journal also subscribe to
            // the cell's lookup Initialize event, and the compiler picks the matching handler
            // overload from the event-args type. The two TVA mode kinds get no filter setup.
            switch (typeDonnee)
            {
                case TypeDonneePreference.Binaire:
                   return  LookupKindsManager.GetKind("EnumBooleenLookupCombo");

                case TypeDonneePreference.Compte:
                    CompteIntervalleLookupModule.LookupEvents[cellule].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CompteLookupParams>>(TVAPrefModule_Initialize);
                    kind = LookupKindsManager.GetKind("CO.Comptes.CompteIntervalleLookupKind");
                    break;

                case TypeDonneePreference.TVA:
                    CodeTVAIntervalleLookupModule.LookupEvents[cellule].Initialize += new EventHandler<InitializeLookupModuleEventArgs<CodeTVALookupParams>>(TVAPrefModule_Initialize);
                    kind = LookupKindsManager.GetKind("CO.TVA.CodeTVAIntervalleLookupKind");
                    break;

                case TypeDonneePreference.Journal:
                    JournalIntervalleLookupModule.LookupEvents[cellule].Initialize += new EventHandler<InitializeLookupModuleEventArgs<JournalLookupParams>>(TVAPrefModule_Initialize);
                    kind = LookupKindsManager.GetKind("CO.Journaux.JournalIntervalleLookupKind");
                    break;

                case TypeDonneePreference.ModeRegulEncais:
                    kind = LookupKindsManager.GetKind("CO.TVA.ModeRegulEncaisLookupKind");
                    break;

                case TypeDonneePreference.ModesCalculDeclTVA:
                    kind = LookupKindsManager.GetKind("CO.TVA.ModeCalculMultiLookupKind");
                    break;

                default:
                    return base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
            }

            return kind;
        }

        /// <summary>
        /// Restricts the journal lookup to the current dossier and default exercise, to non-monthly
        /// journals, and to existing codes only. A fresh class list allowing only Revision and
        /// Normale replaces any earlier filter list, which keeps the choices aligned with the
        /// validation on this preference.
        /// </summary>
        void TVAPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            e.Params.Filtres.DossierId = EntreeComptaUIContext.GetContext(this).DossierId;
            e.Params.Filtres.ExerciceId = this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
            e.Params.Filtres.EstMensuel = false;
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture>();
            e.Params.Filtres.ListeClassesEcriture.Add(ClasseEcriture.Revision);
            e.Params.Filtres.ListeClassesEcriture.Add(ClasseEcriture.Normale);
        }

        void TVAPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<CodeTVALookupParams> e)
        {
            // Takes the enterprise identifier from the default context, whereas the other lookups
            // read the dossier from this module's context.
            e.Params.DossierId = EntreeComptaUIContext.DefaultContext.IdEntreprise;
        }

        void TVAPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            // Limits the account lookup to the current dossier and its default exercise.
            e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.GetContext(this).DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = this.InstanceFor<ContextDossierCourant>().IdentifiantExerciceParDefaut;
        }

        #endregion
        /// <summary>
        /// ModesCalculDeclTVA maps to a Multi cell, pairing with the multi-choice lookup kind
        /// chosen for it above. All other types use the base mapping.
        /// </summary>
        public override DynamicDataType ObtenirDataTypeDepuisTypeDonnee(TypeDonneePreference typeDonnee)
        {
            DynamicDataType type;
            switch (typeDonnee)
            {
                case TypeDonneePreference.ModesCalculDeclTVA:
                    type = DynamicDataType.Multi;
                    break;

                default:
                    type = base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);
                    break;
            }
            return type;
        }
    }
}
