/*
 * Loan preferences in the dossier preference grid, built on the generic dossier preference module
 * with this module's entity, provider, attribute and enum types. While the module lives, a handler
 * on the shared displayed-value property rejects zero for the disbursement split ceiling. The
 * module picks the input mask, data type and lookup kind for each preference from its data type or
 * identifier. For lookups that need parameters, it subscribes per-cell Initialize handlers. These
 * fill the lookup filters from the default UI context, the current dossier's default exercise and
 * the preference row being edited. The journal filters (accepted entry classes and journal types)
 * depend on which preference identifier is current when the lookup initializes.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.Parametrage;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows.Lookups.LookupKinds;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.Common.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Compta.Common;
using Enumerations = Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using ClasseEcriture = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public class EmpruntPrefModule
        : PreferenceDossierModuleBase<CO_PrefEmprunt, EmpruntPrefDataProvider, PrefEmpruntAttribute, PrefEmprunt>
    {
        #region Constructeurs

        public EmpruntPrefModule()
            : base()
        {
            // The handler is attached to a property descriptor, not to an instance, so it runs for
            // every value change of that property while this module lives. The handler ignores the
            // views of other modules and filters on the current item.
            PreferenceComptaValeurView.ValeurAfficheeProperty.Changing += ValeurAfficheeProperty_Changing;
        }

        /// <summary>
        /// Runs before a displayed value is accepted, and can veto it by adding an error to the
        /// event's BusinessResult.
        /// </summary>
        void ValeurAfficheeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<PreferenceComptaValeur, PreferenceComptaValeurView, Object> e)
        {
            // The property-level subscription also fires for views owned by other modules, so
            // those views are skipped here.
            if (!ReferenceEquals(e.EntityView.Module, this))
            {
                return;
            }
            Int32 valeur;
            // The check applies only to the disbursement ceiling row and only when the proposed
            // text parses as an Int32. For example, "0" is rejected and "150" passes, while a null
            // value is not checked.
            if (CurrentItems.CurrentItem.EnumIdentifiant == PrefEmprunt.PlafondDissocierDecaissement
                && e.ProposedValue != null && Int32.TryParse(e.ProposedValue.ToString(), out valeur)
                && valeur == 0
                )
            {
                // The error is attached to the Valeur member of the view, so it shows against that
                // cell, with a resource key for the message.
                e.BusinessResult.AddError(() => e.EntityView.Valeur, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                    "ComptaGenerale.Emprunt.EmpruntsErrors.MontantMaximumIncorrect");
            }
        }

        #endregion

        #region Méthodes surchargées

        /// <summary>
        /// The three split ceilings are amounts and take the four-decimal amount mask; every other
        /// identifier keeps the base class format.
        /// </summary>
        public override string ObtenirFormatTextDepuisTypePreference(PrefEmprunt enumIdentifiant)
        {
            string format = null;
            switch (enumIdentifiant)
            {
                case PrefEmprunt.PlafondDissocierDecaissement:
                case PrefEmprunt.PlafondDissocierInteret:
                case PrefEmprunt.PlafondDissocierPlafond:
                    format = PreferenceRules.MasqueSaisieMontant4Decimales;
                    break;
                default:
                    format = base.ObtenirFormatTextDepuisTypePreference(enumIdentifiant);
                    break;
            }

            return format;
        }

        /// <summary>
        /// The lookup kind is chosen by the preference's data type. Types not listed fall back to
        /// the base class. For the joker, account, journal and table-entry lookups, an Initialize
        /// handler is added to the events of this specific cell before the kind is returned, so
        /// their parameters are filled when the lookup starts.
        /// </summary>
        public override LookupKindBase ObtenirLookupKindDepuisTypeDonnee(Enumerations.TypeDonneePreference typeDonnee,
            PrefEmprunt preferenceEnum, Lanlavik.Windows.Data.DynamicCell cellule)
        {
            LookupKindBase kind;

            switch (typeDonnee)
            {
                case Enumerations.TypeDonneePreference.EnumBooleen:
                    kind = LookupKindsManager.GetKind("EnumBooleenLookupCombo");
                    break;
                case Enumerations.TypeDonneePreference.JokerType:
                    // The compiler binds each += to the EmpruntPrefModule_Initialize overload
                    // whose event-args type matches that event, so each lookup gets its own
                    // initializer.
                    JokerPreferenceExternalLookupModule.LookupEvents[cellule].Initialize += EmpruntPrefModule_Initialize;
                    kind = LookupKindsManager.GetKind("JokerPreferenceExternalLookupKind");
                    break;
                case Enumerations.TypeDonneePreference.TypeComptes:
                    CompteIntervalleLookupModule.LookupEvents[cellule].Initialize += EmpruntPrefModule_Initialize;
                    kind = LookupKindsManager.GetKind("CO.Comptes.CompteIntervalleLookupKind");
                    break;
                case Enumerations.TypeDonneePreference.TypeJournaux:
                    JournalIntervalleLookupModule.LookupEvents[cellule].Initialize += EmpruntPrefModule_Initialize;
                    kind = LookupKindsManager.GetKind("CO.Journaux.JournalIntervalleLookupKind");
                    break;
                case Enumerations.TypeDonneePreference.ModeRemboursement:
                    kind = LookupKindsManager.GetKind("Emprunts.ModeRemboursementNullableLookupCombo");
                    break;

                case Enumerations.TypeDonneePreference.TypeArrondi:
                    kind = LookupKindsManager.GetKind("TypeArrondiLookUpCombo");
                    break;
                case Enumerations.TypeDonneePreference.TypeControleEcart:
                    kind = LookupKindsManager.GetKind("TypeControleEcartLookUpCombo");
                    break;
                case Enumerations.TypeDonneePreference.ModeComptaEmprunt:
                    kind = LookupKindsManager.GetKind("Emprunts.ModeComptaEmpruntLookupCombo");
                    break;
                case Enumerations.TypeDonneePreference.CategorieEmprunt:
                    kind = LookupKindsManager.GetKind("Emprunts.EnumCategoriesLookupModal");
                    break;
                case Enumerations.TypeDonneePreference.SaisieTableau:
                    SaisieTableauExternalLookupModule.LookupEvents[cellule].Initialize += EmpruntPrefModule_Initialize;
                    kind = LookupKindsManager.GetKind("SaisieTableauExternalLookupKind");
                    break;

                default:
                    kind = base.ObtenirLookupKindDepuisTypeDonnee(typeDonnee, preferenceEnum, cellule);
                    break;
            }

            return kind;
        }

        /// <summary>
        /// Values typed in the table-entry lookup are split on ';'.
        /// </summary>
        private void EmpruntPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParametresSaisieTableauVisuel> e)
        {
            e.Params.Separateur = ';';
        }

        private void EmpruntPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<JokerPreferenceParametre> e)
        {
            // The joker lookup is scoped to the preference section currently shown by the base
            // module.
            e.Params.IdRubrique = RubriqueParenteCourante;
        }

        private void EmpruntPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            //Restriction EntrepriseId et ExerciceId
            e.Params.Filtres.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            // The exercise comes from the dossier context's default exercise, not from the loan
            // being edited.
            e.Params.Filtres.ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            // Only existing journals may be chosen, and monthly journals are excluded; class and
            // type filters depend on the current preference row.
            e.Params.AutoriseSaisieInexistant = false;
            e.Params.Filtres.EstMensuel = false;
            e.Params.Filtres.ListeClassesEcriture = DetermineClasseJournalEmprunt();
            e.Params.Filtres.ListeTypesJournaux = DetermineTypeJournalEmprunt();
        }

        /// <summary>
        /// Builds the single accepted entry class for the journal lookup. For example,
        /// JournalPaiement gives [Regularisation], and an identifier not listed, such as
        /// JournalReglement, gives [Normale]. With no current row the list stays empty.
        /// </summary>
        private List<ClasseEcriture> DetermineClasseJournalEmprunt()
        {
            List<ClasseEcriture> listeClasse = new List<ClasseEcriture>();

            if (CurrentItems.CurrentItem != null)
            {
                switch (CurrentItems.CurrentItem.EnumIdentifiant)
                {
                    case PrefEmprunt.JournalPaiement:
                    case PrefEmprunt.JournalConsParCapitalisation:
                    case PrefEmprunt.JournalRemboursementSolde:
                    case PrefEmprunt.JournalInversionCapitalisationIntera:
                    case PrefEmprunt.JournalChangementTaux:
                        listeClasse.Add(ClasseEcriture.Regularisation);
                        break;
                    default:
                        listeClasse.Add(ClasseEcriture.Normale);
                        break;
                }
            }

            return listeClasse;
        }

        /// <summary>
        /// Builds the accepted journal types from the current preference identifier. For example,
        /// JournalPaiement gives [Banque] and JournalCapitalisationIntera gives [Regularisation].
        /// Identifiers not listed, such as JournalRemboursementSolde, and a missing current row
        /// leave the list empty.
        /// </summary>
        private List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> DetermineTypeJournalEmprunt()
        {
            List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> listeType = new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal>();

            if (CurrentItems.CurrentItem != null)
            {
                switch (CurrentItems.CurrentItem.EnumIdentifiant)
                {
                    case PrefEmprunt.JournalReglement:
                    case PrefEmprunt.JournalPaiement:
                        listeType.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Banque);
                        break;

                    case PrefEmprunt.JournalInteretOrdinaire:
                    case PrefEmprunt.JournalConsParCapitalisation:
                    case PrefEmprunt.JournalAnnulationEmpruntParticipatif:
                    case PrefEmprunt.JournalChangementTaux:
                        listeType.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Operation);
                        break;

                    case PrefEmprunt.JournalCapitalisationIntera:
                    case PrefEmprunt.JournalInversionCapitalisationIntera:
                        listeType.Add(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Regularisation);
                        break;
                }
            }

            return listeType;
        }

        /// <summary>
        /// The account lookup is restricted only by the current enterprise and the dossier's
        /// default exercise, with no filter on the preference row.
        /// </summary>
        private void EmpruntPrefModule_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            //Restriction EntrepriseId et ExerciceId
            e.Params.Filtres.FiltreCompte.DossierId = Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.IdEntreprise;
            e.Params.Filtres.FiltreCompte.ExerciceId = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
            
        }

        public override Lanlavik.Data.DynamicDataType ObtenirDataTypeDepuisTypeDonnee(Enumerations.TypeDonneePreference typeDonnee)
        {
            Lanlavik.Data.DynamicDataType dataType;

            // Loan categories are edited through the modal lookup chosen above, so the cell holds
            // a typed entity; all other data types keep the base mapping.
            if (typeDonnee == Enumerations.TypeDonneePreference.CategorieEmprunt) dataType = Lanlavik.Data.DynamicDataType.TypedEntity;
            else dataType = base.ObtenirDataTypeDepuisTypeDonnee(typeDonnee);

            return dataType;
        }

        #endregion

        #region Propriétés surchargées

        /// <summary>
        /// Preferences of this module are shown without grouping.
        /// </summary>
        protected override bool GererRegroupement
        {
            get { return false; }
        }

        #endregion

        #region Propriétés publiques

        public override PreferenceDataProviderBase<EmpruntPrefDataProvider, CO_PrefEmprunt, PrefEmpruntAttribute, PrefEmprunt, Guid> DataProvider
        {
            // The provider is resolved through the module's context on each access, using the
            // provider's own description.
            get { return InstanceFor<EmpruntPrefDataProvider>(EmpruntPrefDataProvider.Description); }
        }
        #endregion
    }
}
