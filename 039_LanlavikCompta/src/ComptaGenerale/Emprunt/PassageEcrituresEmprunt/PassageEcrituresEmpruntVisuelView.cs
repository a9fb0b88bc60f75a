/*
 * Drives the settings screen for posting loan entries, which has three sections: closing OD
 * entries, repayment OD entries and the liasse transfer. Each entity-backed property stores its
 * value through the base class's GetValue/SetValue, using a static descriptor. The constructor
 * attaches four journal lookups to handlers that filter journals by current dossier, exercise,
 * entry class and journal type, and it subscribes to both simulation flags so that toggling one
 * replaces the section's journal codes with loan-preference values. Visibility and accessibility
 * getters combine module flags, dossier context and loan preferences.
 * ChargerInformationsDernieresEcrituresPassees must be called to fill the last-transfer dates,
 * labels and colours from the entry-module service.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.Emprunt.PassageEcrituresEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Exceptions;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Themes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.PassageEcrituresEmprunt
{
    /// <summary>UIView data wrapper for entity of type PassageEcrituresEmpruntVisuel</summary>
    public class PassageEcrituresEmpruntVisuelView : EntityViewBase<PassageEcrituresEmpruntVisuel>
    {
        /// <summary>
        /// Descriptor tying this view type to its PassageEcrituresEmpruntVisuel entity; unlike the
        /// value descriptors below, it is built without a property name.
        /// </summary>
        public static readonly EntityInstanceProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView> PassageEcrituresEmpruntVisuelViewInstance = new EntityInstanceProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView>();
        /// <summary>
        /// Each value descriptor is keyed by nameof its CLR property, so a rename keeps the link.
        /// These static instances are shared by every view: the MaxLength limits set in the static
        /// constructor and the Changed events subscribed in the instance constructor both hang off
        /// them.
        /// </summary>
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime> DateClotureExerciceProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime>(nameof(DateClotureExercice));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool> ODClotureActifProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool>(nameof(ODClotureActif));
        /// <summary>
        /// Journal code descriptors such as this one get their maximum length from
        /// JournalRules.CodeLongueurMaximale in RenseignerLongueurMaximale, not at declaration.
        /// </summary>
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, string> ODClotureJournalProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, string>(nameof(ODClotureJournal));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, string> ODClotureJournalAssocieProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, string>(nameof(ODClotureJournalAssocie));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool> ODClotureInteretsRetardProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool>(nameof(ODClotureInteretsRetard));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool> ODClotureCapitalNonRembourseProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool>(nameof(ODClotureCapitalNonRembourse));
        /// <summary>
        /// Its Changed event is handled by ODClotureSimulationProperty_Changed, which rewrites both
        /// closing journal codes whenever this flag changes.
        /// </summary>
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool> ODClotureSimulationProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool>(nameof(ODClotureSimulation));
        /// <summary>
        /// The three "DernierTransfert" descriptors of each section hold the date of the last
        /// transfer, its reference date and whether it was a simulation. They are nullable because
        /// the service may report no transfer, and they are written only by the
        /// Charger*Informations methods.
        /// </summary>
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?> ODClotureDateDernierTransfertProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?>(nameof(ODClotureDateDernierTransfert));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?> ODClotureDateReferenceDernierTransfertProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?>(nameof(ODClotureDateReferenceDernierTransfert));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool?> ODClotureDernierTransfertAvecSimulationProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool?>(nameof(ODClotureDernierTransfertAvecSimulation));
        /// <summary>
        /// The repayment section mirrors the closing one, but it has no late-interest or
        /// unrepaid-capital flags.
        /// </summary>
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool> ODRemboursementActifProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool>(nameof(ODRemboursementActif));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, string> ODRemboursementJournalProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, string>(nameof(ODRemboursementJournal));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, string> ODRemboursementJournalAssocieProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, string>(nameof(ODRemboursementJournalAssocie));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool> ODRemboursementSimulationProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool>(nameof(ODRemboursementSimulation));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?> ODRemboursementDateDernierTransfertProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?>(nameof(ODRemboursementDateDernierTransfert));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?> ODRemboursementDateReferenceDernierTransfertProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?>(nameof(ODRemboursementDateReferenceDernierTransfert));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool?> ODRemboursementDernierTransfertAvecSimulationProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool?>(nameof(ODRemboursementDernierTransfertAvecSimulation));
        /// <summary>
        /// The liasse section carries a destination string instead of journal codes and has no
        /// simulation toggle of its own, only the recorded simulation flag of its last transfer.
        /// </summary>
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool> TransfertLiasseActifProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool>(nameof(TransfertLiasseActif));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, string> TransfertLiasseDestinationProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, string>(nameof(TransfertLiasseDestination));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?> TransfertLiasseDateDernierTransfertProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?>(nameof(TransfertLiasseDateDernierTransfert));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?> TransfertLiasseDateReferenceDernierTransfertProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, DateTime?>(nameof(TransfertLiasseDateReferenceDernierTransfert));
        public static readonly EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool?> TransfertLiasseDernierTransfertAvecSimulationProperty = new EntityValueProperty<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool?>(nameof(TransfertLiasseDernierTransfertAvecSimulation));

        #region Propriétés de l'entité
        /// <summary>
        /// Entity-backed properties: each accessor delegates to the base class through its
        /// descriptor, so there is no backing field in this class and all storage and change
        /// handling happens in EntityViewBase.
        /// </summary>
        public DateTime DateClotureExercice
        {
            get { return GetValue<DateTime>(DateClotureExerciceProperty); }
            set { SetValue<DateTime>(DateClotureExerciceProperty, value); }
        }

        public bool ODClotureActif
        {
            get { return GetValue<bool>(ODClotureActifProperty); }
            set { SetValue<bool>(ODClotureActifProperty, value); }
        }

        /// <summary>
        /// Closing journal code for the company side, limited to the journal code length. It is
        /// overwritten from preferences whenever ODClotureSimulation changes, and it is picked
        /// through the lookup initialised by PassageEcrituresEmpruntVisuelView_Initialize_Cloture.
        /// </summary>
        public string ODClotureJournal
        {
            get { return GetValue<string>(ODClotureJournalProperty); }
            set { SetValue<string>(ODClotureJournalProperty, value); }
        }

        /// <summary>
        /// Closing journal code for the associate side. It follows the same simulation-driven reset
        /// as ODClotureJournal but uses the associate preference journals and the ClotureAssocie
        /// lookup filter.
        /// </summary>
        public string ODClotureJournalAssocie
        {
            get { return GetValue<string>(ODClotureJournalAssocieProperty); }
            set { SetValue<string>(ODClotureJournalAssocieProperty, value); }
        }

        public bool ODClotureInteretsRetard
        {
            get { return GetValue<bool>(ODClotureInteretsRetardProperty); }
            set { SetValue<bool>(ODClotureInteretsRetardProperty, value); }
        }

        public bool ODClotureCapitalNonRembourse
        {
            get { return GetValue<bool>(ODClotureCapitalNonRembourseProperty); }
            set { SetValue<bool>(ODClotureCapitalNonRembourseProperty, value); }
        }

        /// <summary>
        /// Writing this raises ODClotureSimulationProperty.Changed, which swaps both closing
        /// journal codes. AccessibiliteJournalCloture* declare a dependency on it, and the closing
        /// lookups read it to decide which journal types to offer.
        /// </summary>
        public bool ODClotureSimulation
        {
            get { return GetValue<bool>(ODClotureSimulationProperty); }
            set { SetValue<bool>(ODClotureSimulationProperty, value); }
        }

        /// <summary>
        /// A null value means no closing transfer has been recorded; ObtenirLibelleDernierTransfert
        /// then returns the "LibelleTransfertAucun" text.
        /// </summary>
        public DateTime? ODClotureDateDernierTransfert
        {
            get { return GetValue<DateTime?>(ODClotureDateDernierTransfertProperty); }
            set { SetValue<DateTime?>(ODClotureDateDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Reference date of the last closing transfer. It is the date tested against exercise end
        /// dates to decide whether that transfer counted as a situation.
        /// </summary>
        public DateTime? ODClotureDateReferenceDernierTransfert
        {
            get { return GetValue<DateTime?>(ODClotureDateReferenceDernierTransfertProperty); }
            set { SetValue<DateTime?>(ODClotureDateReferenceDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Recorded simulation flag of the last closing transfer; null means unknown, and the label
        /// falls back to "no transfer" even when both dates exist.
        /// </summary>
        public bool? ODClotureDernierTransfertAvecSimulation
        {
            get { return GetValue<bool?>(ODClotureDernierTransfertAvecSimulationProperty); }
            set { SetValue<bool?>(ODClotureDernierTransfertAvecSimulationProperty, value); }
        }

        public bool ODRemboursementActif
        {
            get { return GetValue<bool>(ODRemboursementActifProperty); }
            set { SetValue<bool>(ODRemboursementActifProperty, value); }
        }

        /// <summary>
        /// Repayment journal code, reset from preferences by
        /// ODRemboursementSimulationProperty_Changed and limited to the journal code length.
        /// </summary>
        public string ODRemboursementJournal
        {
            get { return GetValue<string>(ODRemboursementJournalProperty); }
            set { SetValue<string>(ODRemboursementJournalProperty, value); }
        }

        public string ODRemboursementJournalAssocie
        {
            get { return GetValue<string>(ODRemboursementJournalAssocieProperty); }
            set { SetValue<string>(ODRemboursementJournalAssocieProperty, value); }
        }

        /// <summary>
        /// Writing this raises ODRemboursementSimulationProperty.Changed; the repayment lookups and
        /// accessibility getters read it to switch between situation and normal journals.
        /// </summary>
        public bool ODRemboursementSimulation
        {
            get { return GetValue<bool>(ODRemboursementSimulationProperty); }
            set { SetValue<bool>(ODRemboursementSimulationProperty, value); }
        }

        public DateTime? ODRemboursementDateDernierTransfert
        {
            get { return GetValue<DateTime?>(ODRemboursementDateDernierTransfertProperty); }
            set { SetValue<DateTime?>(ODRemboursementDateDernierTransfertProperty, value); }
        }

        public DateTime? ODRemboursementDateReferenceDernierTransfert
        {
            get { return GetValue<DateTime?>(ODRemboursementDateReferenceDernierTransfertProperty); }
            set { SetValue<DateTime?>(ODRemboursementDateReferenceDernierTransfertProperty, value); }
        }

        public bool? ODRemboursementDernierTransfertAvecSimulation
        {
            get { return GetValue<bool?>(ODRemboursementDernierTransfertAvecSimulationProperty); }
            set { SetValue<bool?>(ODRemboursementDernierTransfertAvecSimulationProperty, value); }
        }

        /// <summary>
        /// Forced to false in ChargerInformationsDernieresEcrituresPassees when fetching the liasse
        /// name reports violations.
        /// </summary>
        public bool TransfertLiasseActif
        {
            get { return GetValue<bool>(TransfertLiasseActifProperty); }
            set { SetValue<bool>(TransfertLiasseActifProperty, value); }
        }

        public string TransfertLiasseDestination
        {
            get { return GetValue<string>(TransfertLiasseDestinationProperty); }
            set { SetValue<string>(TransfertLiasseDestinationProperty, value); }
        }

        public DateTime? TransfertLiasseDateDernierTransfert
        {
            get { return GetValue<DateTime?>(TransfertLiasseDateDernierTransfertProperty); }
            set { SetValue<DateTime?>(TransfertLiasseDateDernierTransfertProperty, value); }
        }

        public DateTime? TransfertLiasseDateReferenceDernierTransfert
        {
            get { return GetValue<DateTime?>(TransfertLiasseDateReferenceDernierTransfertProperty); }
            set { SetValue<DateTime?>(TransfertLiasseDateReferenceDernierTransfertProperty, value); }
        }

        /// <summary>
        /// Only the colour uses this flag: the liasse label is built by the two-argument
        /// ObtenirLibelleDernierTransfert, which ignores simulation.
        /// </summary>
        public bool? TransfertLiasseDernierTransfertAvecSimulation
        {
            get { return GetValue<bool?>(TransfertLiasseDernierTransfertAvecSimulationProperty); }
            set { SetValue<bool?>(TransfertLiasseDernierTransfertAvecSimulationProperty, value); }
        }
        #endregion

        /// <summary>
        /// The static constructor runs once per type, before the first instance or static use, so
        /// every view shares the length limits set on the static descriptors.
        /// </summary>
        static PassageEcrituresEmpruntVisuelView()
        {
            RenseignerLongueurMaximale();
        }

        /// <summary>
        /// Attaches the four journal lookups, keyed by the descriptor of the property each lookup
        /// edits, and subscribes both simulation Changed events. The handlers read this instance's
        /// flags and Module only when they fire, so a lookup opened later sees the current
        /// simulation state.
        /// </summary>
        public PassageEcrituresEmpruntVisuelView()
        {
            // Closing lookups: the company journal and the associate journal each get their own
            // filter handler, because their entry classes differ.
            UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[ODClotureJournalProperty].Initialize += PassageEcrituresEmpruntVisuelView_Initialize_Cloture;
            UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[ODClotureJournalAssocieProperty].Initialize += PassageEcrituresEmpruntVisuelView_Initialize_ClotureAssocie;

            // Repayment lookups: the company and associate handlers differ both in entry classes
            // and in the journal type used outside simulation.
            UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[ODRemboursementJournalProperty].Initialize += PassageEcrituresEmpruntVisuelView_Initialize_Remboursement;
            UILookupModuleBase<JournalIntervalleLookupModule, Journal, JournalView, string, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[ODRemboursementJournalAssocieProperty].Initialize += PassageEcrituresEmpruntVisuelView_Initialize_RemboursementAssocie;

            // These events belong to the static descriptors, so the subscription is made on shared
            // objects rather than on this instance.
            ODClotureSimulationProperty.Changed += ODClotureSimulationProperty_Changed;
            ODRemboursementSimulationProperty.Changed += ODRemboursementSimulationProperty_Changed;
        }

        /// <summary>
        /// Only the four journal-code properties get a length limit here;
        /// TransfertLiasseDestination is left without one.
        /// </summary>
        private static void RenseignerLongueurMaximale()
        {            
            ODClotureJournalProperty.MaxLength = JournalRules.CodeLongueurMaximale;
            ODClotureJournalAssocieProperty.MaxLength = JournalRules.CodeLongueurMaximale;
            ODRemboursementJournalProperty.MaxLength = JournalRules.CodeLongueurMaximale;
            ODRemboursementJournalAssocieProperty.MaxLength = JournalRules.CodeLongueurMaximale;
        }

        /// <summary>
        /// Reads the new value through the property, not through e. True selects the situation
        /// preference journals (JournalEcritureRembtSit and its associate twin); false selects
        /// JournalEcritureRembt and JournalEcritureRembtAssocie. Either way, any journal code the
        /// user typed for repayment is replaced.
        /// </summary>
        private void ODRemboursementSimulationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool> e)
        {
            if (ODRemboursementSimulation)
            {
                ODRemboursementJournal = Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembtSit;
                ODRemboursementJournalAssocie = Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembtSitAssocie;
            }
            else
            {
                ODRemboursementJournal = Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembt;
                ODRemboursementJournalAssocie = Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembtAssocie;
            }
        }

        /// <summary>
        /// Same swap for closing. True selects JournalODClotureSitEntr and
        /// JournalODClotureSitAssocie; false selects JournalODClotureExtEntr and
        /// JournalODClotureExtAssocie, replacing both closing codes.
        /// </summary>
        private void ODClotureSimulationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<PassageEcrituresEmpruntVisuel, PassageEcrituresEmpruntVisuelView, bool> e)
        {
            if (ODClotureSimulation)
            {
                ODClotureJournal = Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureSitEntr;
                ODClotureJournalAssocie = Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureSitAssocie;
            }
            else
            {
                ODClotureJournal = Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureExtEntr;
                ODClotureJournalAssocie = Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureExtAssocie;
            }
        }
        
        /// <summary>
        /// Builds the filter for the company closing journal lookup. It limits results to the
        /// current dossier and the module's current exercise, and to entries of class DesOperations
        /// or Cloture. It assumes Module is a PassageEcrituresEmpruntModule, because the cast
        /// result is dereferenced directly.
        /// </summary>
        private void PassageEcrituresEmpruntVisuelView_Initialize_Cloture(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            e.Params.Filtres.DossierId = Module.InstanceFor<ContextDossierCourant>().DossierCourant.Id;
            e.Params.Filtres.ExerciceId = (Module as PassageEcrituresEmpruntModule).ExerciceCourant.Id;
            e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture>() { ClasseEcriture.DesOperations, ClasseEcriture.Cloture };
            // A new list is made on every opening so that types added by a previous opening do not
            // accumulate.
            e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>();

            // The situation journals are offered when the user asks for a simulation or when the
            // dossier already has a situation. For example, with simulation off but
            // SituationExiste true, the filter is Situation and EntreePrecedent; with both false,
            // it is only Fin.
            if (ODClotureSimulation || Module.InstanceFor<ContextDossierCourant>().SituationExiste)
            {
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.Situation);
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.EntreePrecedent);
            }
            else
            {
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.Fin);
            }
            // Both lookup options are switched on whichever branch was taken.
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        /// <summary>
        /// Filter for the associate closing journal. It matches the company one except that the
        /// entry classes are ReprisesAuto and Cloture instead of DesOperations and Cloture.
        /// </summary>
        private void PassageEcrituresEmpruntVisuelView_Initialize_ClotureAssocie(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            e.Params.Filtres.DossierId = Module.InstanceFor<ContextDossierCourant>().DossierCourant.Id;
            e.Params.Filtres.ExerciceId = (Module as PassageEcrituresEmpruntModule).ExerciceCourant.Id;
            e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture>() { ClasseEcriture.ReprisesAuto, ClasseEcriture.Cloture };
            e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>();

            if (ODClotureSimulation || Module.InstanceFor<ContextDossierCourant>().SituationExiste)
            {
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.Situation);
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.EntreePrecedent);
            }
            else
            {
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.Fin);
            }
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        /// <summary>
        /// Filter for the company repayment journal. It is driven by ODRemboursementSimulation, and
        /// outside simulation it offers TypeJournal.OD rather than Fin.
        /// </summary>
        private void PassageEcrituresEmpruntVisuelView_Initialize_Remboursement(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            e.Params.Filtres.DossierId = Module.InstanceFor<ContextDossierCourant>().DossierCourant.Id;
            e.Params.Filtres.ExerciceId = (Module as PassageEcrituresEmpruntModule).ExerciceCourant.Id;                        
            e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture>() { ClasseEcriture.DesOperations, ClasseEcriture.Cloture };
            e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>();

            if (ODRemboursementSimulation || Module.InstanceFor<ContextDossierCourant>().SituationExiste)
            {
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.Situation);
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.EntreePrecedent);
            }
            else
            {
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.OD);
            }
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        /// <summary>
        /// Filter for the associate repayment journal: entry classes ReprisesAuto and Cloture.
        /// Outside simulation it offers Fin, unlike the company repayment lookup, which offers OD.
        /// </summary>
        private void PassageEcrituresEmpruntVisuelView_Initialize_RemboursementAssocie(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            e.Params.Filtres.DossierId = Module.InstanceFor<ContextDossierCourant>().DossierCourant.Id;
            e.Params.Filtres.ExerciceId = (Module as PassageEcrituresEmpruntModule).ExerciceCourant.Id;
            e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture>() { ClasseEcriture.ReprisesAuto, ClasseEcriture.Cloture };
            e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>();

            if (ODRemboursementSimulation || Module.InstanceFor<ContextDossierCourant>().SituationExiste)
            {
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.Situation);
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.EntreePrecedent);
            }
            else
            {
                e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.Fin);
            }
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        #region Visibilité et accessibilité
        #region Propriétés à plat
        /// <summary>
        /// Visible only when the module is in full mode and the GestionODClotureEntr preference is
        /// true; a null preference counts as false.
        /// </summary>
        public Visibility VisibiliteJournalClotureEntreprise
        {
            get
            {
                return BoolToVisibility((Module as PassageEcrituresEmpruntModule).ModeComplet && Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.GestionODClotureEntr.GetValueOrDefault());
            }
        }
        /// <summary>
        /// All four must hold: full mode, dossier EstEnGestion, the module reporting associate
        /// loans, and the GestionODClotureAssocie preference. For example, full mode with no
        /// associate loans gives Collapsed-or-hidden per BoolToVisibility's false case.
        /// </summary>
        public Visibility VisibiliteJournalClotureAssocie
        {
            get
            {
                return BoolToVisibility((Module as PassageEcrituresEmpruntModule).ModeComplet && Module.InstanceFor<ContextDossierCourant>().EstEnGestion &&
                                        (Module as PassageEcrituresEmpruntModule).PresenceEmpruntsAssocie && Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.GestionODClotureAssocie.GetValueOrDefault());
            }
        }
        /// <summary>
        /// Unlike the closing and liasse sections, this does not depend on ModeComplet; only the
        /// GestionEcritureRembt preference decides it.
        /// </summary>
        public Visibility VisibiliteJournalRemboursementEntreprise
        {
            get
            {
                return BoolToVisibility(
                        Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.GestionEcritureRembt.GetValueOrDefault());
            }
        }
        /// <summary>
        /// Requires dossier EstEnGestion, associate loans present and the
        /// GestionEcritureRembtAssocie preference; ModeComplet plays no part.
        /// </summary>
        public Visibility VisibiliteJournalRemboursementAssocie
        {
            get
            {
                return BoolToVisibility(
                       Module.InstanceFor<ContextDossierCourant>().EstEnGestion && (Module as PassageEcrituresEmpruntModule).PresenceEmpruntsAssocie &&
                       Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.GestionEcritureRembtAssocie.GetValueOrDefault());
            }
        }
        /// <summary>
        /// Liasse section is shown only in full mode with the GestionTransfertLiasse preference
        /// set.
        /// </summary>
        public Visibility VisibiliteTransfertLiasse
        {
            get
            {
                return BoolToVisibility((Module as PassageEcrituresEmpruntModule).ModeComplet && Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.GestionTransfertLiasse.GetValueOrDefault());
            }
        }
        /// <summary>
        /// Plain auto-property set by ChargerInformationsDernieresEcrituresPassees: false when the
        /// liasse name call reports violations, true otherwise. It stays false if that method never
        /// runs in full mode.
        /// </summary>
        public bool AccessibiliteTransfertLiasse { get; set; }

        /// <summary>
        /// Directly reflects the module's ModeComplet flag; there is no stored copy.
        /// </summary>
        public bool AccessibiliteModeComplet
        {
            get
            {
                return (Module as PassageEcrituresEmpruntModule).ModeComplet;
            }
        }

        /// <summary>
        /// The label/brush pairs below are plain auto-properties, reset to the "no transfer" text
        /// in black and then overwritten by the Charger*Informations methods.
        /// </summary>
        public string LibelleTransfertOdCloture { get; set; }

        public Brush CouleurLibelleTransfertOdCloture { get; set; }

        public string LibelleTransfertOdRemboursement { get; set; }

        public Brush CouleurLibelleTransfertOdRemboursement { get; set; }

        public string LibelleDernierTransfertLiasse { get; set; }

        public Brush CouleurLibelleTransfertLiasse { get; set; }
        #endregion

        /// <summary>
        /// Recomputed when ODClotureSimulation changes; SituationExiste is read on every call but
        /// is not listed in DependOn. The field stays editable unless the preference marks the
        /// journal mandatory and a code is configured. For example, mandatory with a non-empty
        /// JournalODClotureSitEntr gives false (locked), while mandatory with an empty code gives
        /// true.
        /// </summary>
        [DependOn("ODClotureSimulation")]
        public bool AccessibiliteJournalClotureEntreprise
        {
            get
            {
                if (ODClotureSimulation || Module.InstanceFor<ContextDossierCourant>().SituationExiste)
                {
                    return !Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.EstJournalODClotureSitEntrObligatoire ||
                           (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureSitEntr.Length == 0);
                }
                else
                {
                    return !Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.EstJournalODClotureExtEntrObligatoire ||
                           (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureExtEntr.Length == 0);
                }
            }
        }
        /// <summary>
        /// Same rule for the associate closing journal, using the situation or outside-situation
        /// associate preferences depending on simulation or an existing situation.
        /// </summary>
        [DependOn("ODClotureSimulation")]
        public bool AccessibiliteJournalClotureAssocie
        {
            get
            {
                if (ODClotureSimulation || Module.InstanceFor<ContextDossierCourant>().SituationExiste)
                {
                    return !Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.EstJournalODClotureSitAssocieObligatoire ||
                           (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureSitAssocie.Length == 0);
                }
                else
                {
                    return !Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.EstJournalODClotureExtAssocieObligatoire ||
                        (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalODClotureExtAssocie.Length == 0);
                }
            }
        }
        /// <summary>
        /// Company repayment journal: locked only when the relevant JournalEcritureRembt preference
        /// (situation or normal) is mandatory and non-empty.
        /// </summary>
        [DependOn("ODRemboursementSimulation")]
        public bool AccessibiliteJournalRemboursementEntreprise
        {
            get
            {
                if (ODRemboursementSimulation || Module.InstanceFor<ContextDossierCourant>().SituationExiste)
                {
                    return !Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.EstJournalEcritureRembtSitObligatoire ||
                           (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembtSit.Length == 0);
                }
                else
                {
                    return !Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.EstJournalEcritureRembtObligatoire ||
                           (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembt.Length == 0);
                }
            }
        }
        /// <summary>
        /// Associate repayment journal: locked only when the relevant associate repayment
        /// preference is mandatory and its code is non-empty.
        /// </summary>
        [DependOn("ODRemboursementSimulation")]
        public bool AccessibiliteJournalRemboursementAssocie
        {
            get
            {
                if (ODRemboursementSimulation || Module.InstanceFor<ContextDossierCourant>().SituationExiste)
                {
                    return !Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.EstJournalEcritureRembtSitAssocieObligatoire ||
                           (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembtSitAssocie.Length == 0);
                }
                else
                {
                    return !Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.EstJournalEcritureRembtAssocieObligatoire ||
                        (Preference.ManagerPreferenceEmprunt.Instance.EntitePreference.JournalEcritureRembtAssocie.Length == 0);
                }
            }
        }
        /// <summary>
        /// The simulation choice for closing appears when a visible closing journal has matching
        /// simulated loans on its side. For example, company visible but no company simulation,
        /// while the associate side is visible with an associate simulation, still gives Visible.
        /// </summary>
        [DependOn("VisibiliteJournalClotureEntreprise")]
        [DependOn("VisibiliteJournalClotureAssocie")]
        public Visibility VisibiliteSimulationCloture
        {
            get
            {
                return BoolToVisibility(
                    (VisibiliteJournalClotureEntreprise == Visibility.Visible && (Module as PassageEcrituresEmpruntModule).PresenceEmpruntSimulationEntreprise) ||
                    (VisibiliteJournalClotureAssocie == Visibility.Visible && (Module as PassageEcrituresEmpruntModule).PresenceEmpruntSimulationAssocie));
            }
        }
        /// <summary>
        /// The closing section as a whole is shown if either of its journals is visible.
        /// </summary>
        [DependOn("VisibiliteJournalClotureEntreprise")]
        [DependOn("VisibiliteJournalClotureAssocie")]
        public Visibility VisibiliteODCloture
        {
            get
            {
                return BoolToVisibility(VisibiliteJournalClotureEntreprise == Visibility.Visible ||
                                        VisibiliteJournalClotureAssocie == Visibility.Visible);
            }
        }
        /// <summary>
        /// Same rule as VisibiliteSimulationCloture, but using the repayment journal visibilities
        /// and the same module simulation-presence flags.
        /// </summary>
        [DependOn("VisibiliteJournalRemboursementEntreprise")]
        [DependOn("VisibiliteJournalRemboursementAssocie")]
        public Visibility VisibiliteSimulationRemboursement
        {
            get
            {
                return BoolToVisibility(
                    (VisibiliteJournalRemboursementEntreprise == Visibility.Visible && (Module as PassageEcrituresEmpruntModule).PresenceEmpruntSimulationEntreprise) ||
                    (VisibiliteJournalRemboursementAssocie == Visibility.Visible && (Module as PassageEcrituresEmpruntModule).PresenceEmpruntSimulationAssocie));
            }
        }
        /// <summary>
        /// The repayment section is shown if either repayment journal is visible.
        /// </summary>
        [DependOn("VisibiliteJournalRemboursementEntreprise")]
        [DependOn("VisibiliteJournalRemboursementAssocie")]
        public Visibility VisibiliteODRemboursement
        {
            get
            {
                return BoolToVisibility(VisibiliteJournalRemboursementEntreprise == Visibility.Visible ||
                                        VisibiliteJournalRemboursementAssocie == Visibility.Visible);
            }
        }
        /// <summary>
        /// Filled in ChargerInformationsDernieresEcrituresPassees from the "TransfertLiasse"
        /// resource template and the trimmed liasse name.
        /// </summary>
        public string LibelleTransfertLiasse { get; set; }

        /// <summary>
        /// Returns true only when the exercise provider call succeeds and answers false, meaning
        /// the date is not an exercise end outside the archive. A null date returns false with a
        /// fresh BusinessResult that has nothing merged in. On a failed call, the failure is merged
        /// into businessResult and false is returned, so callers must check IsSuccess before
        /// trusting the bool.
        /// </summary>
        private bool DateDernierTransfertEstSituation(DateTime? dateDernierTransfert, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();

            if (!dateDernierTransfert.HasValue)
            {
                return false;
            }

            // The dossier comes from EntreeComptaUIContext.DefaultContext, not from the module's
            // ExerciceCourant used elsewhere in this class.
            var reponseSituation = Module.InstanceFor<ExerciceDataProvider>().EtreDateFinExerciceHorsArchive(EntreeComptaUIContext.DefaultContext.DossierId, dateDernierTransfert.Value);
            businessResult.Merge(reponseSituation);

            if (reponseSituation.IsSuccess && !reponseSituation.Value)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Needs all three values; otherwise it returns the "LibelleTransfertAucun" text. The
        /// reference date decides situation versus closing, the simulation flag decides with or
        /// without simulation, and together they pick one of four resource templates. Each template
        /// receives the transfer date as {0} and the reference date as {1}, in the current
        /// culture's short date form.
        /// </summary>
        private string ObtenirLibelleDernierTransfert(DateTime? dateDernierTransfert, DateTime? dateReferenceDernierTransfert, bool? simulation)
        {
            if (dateDernierTransfert.HasValue &&
                dateReferenceDernierTransfert.HasValue &&
                simulation.HasValue)
            {
                BusinessResult businessResult = null;
                // The result must be checked before estSituation is used. If ThrowBusinessResult
                // returns normally, the label becomes an empty string.
                bool estSituation = DateDernierTransfertEstSituation(dateReferenceDernierTransfert.Value, out businessResult);
                if (!businessResult.IsSuccess)
                {
                    ThrowBusinessResult(businessResult);
                    return string.Empty;
                }
                // For example, a reference date that is not an exercise end with simulation true
                // gives LibelleTransfertSituationAvecSimulation; an exercise-end date with
                // simulation false gives LibelleTransfertClotureSansSimulation.
                if (estSituation)
                {
                    if (simulation.Value)
                    {
                        return string.Format(CultureInfo.CurrentCulture, PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertSituationAvecSimulation"), dateDernierTransfert.Value.ToShortDateString(), dateReferenceDernierTransfert.Value.ToShortDateString());
                    }
                    else
                    {
                        return string.Format(CultureInfo.CurrentCulture, PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertSituationSansSimulation"), dateDernierTransfert.Value.ToShortDateString(), dateReferenceDernierTransfert?.ToShortDateString());
                    }
                }
                else
                {
                    if (simulation.Value)
                    {
                        return string.Format(CultureInfo.CurrentCulture, PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertClotureAvecSimulation"), dateDernierTransfert.Value.ToShortDateString(), dateReferenceDernierTransfert.Value.ToShortDateString());
                    }
                    else
                    {
                        return string.Format(CultureInfo.CurrentCulture, PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertClotureSansSimulation"), dateDernierTransfert.Value.ToShortDateString(), dateReferenceDernierTransfert.Value.ToShortDateString());
                    }
                }
            }
            return PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertAucun");
        }

        /// <summary>
        /// Two-argument overload used for the liasse. It only ever picks the "SansSimulation"
        /// templates, choosing situation or closing from the reference date.
        /// </summary>
        private string ObtenirLibelleDernierTransfert(DateTime? dateDernierTransfert, DateTime? dateReferenceDernierTransfert)
        {
            if (dateDernierTransfert.HasValue && dateReferenceDernierTransfert.HasValue)
            {
                BusinessResult businessResult = null;
                bool estSituation = DateDernierTransfertEstSituation(dateReferenceDernierTransfert.Value, out businessResult);
                if (!businessResult.IsSuccess)
                {
                    ThrowBusinessResult(businessResult);
                    return string.Empty;
                }
                if (estSituation)
                {
                    return string.Format(CultureInfo.CurrentCulture, PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertSituationSansSimulation"), dateDernierTransfert.Value.ToShortDateString(), dateReferenceDernierTransfert?.ToShortDateString());
                }
                else
                {
                    return string.Format(CultureInfo.CurrentCulture, PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertClotureSansSimulation"), dateDernierTransfert.Value.ToShortDateString(), dateReferenceDernierTransfert.Value.ToShortDateString());
                }
            }
            return PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertAucun");
        }
        /// <summary>
        /// Black when there is no reference date, when the date is an exercise end and the transfer
        /// was not a simulation, or when the provider call fails. Otherwise it uses the theme brush
        /// FontColor28.
        /// </summary>
        private Brush ObtenirCouleurLibelleSelonSimulation(DateTime? dateReferenceTransfert, bool? dernierTransfertAvecSimulation)
        {
            if (!dateReferenceTransfert.HasValue)
            {
                return Brushes.Black;
            }
            BusinessResult businessResult = null;
            // The provider is called even when the simulation flag is true, because the date check
            // is the left operand of the ||. A reference date that is an exercise end still gets
            // the theme colour if the last transfer was a simulation.
            bool estSituation = DateDernierTransfertEstSituation(dateReferenceTransfert.Value, out businessResult) || dernierTransfertAvecSimulation.GetValueOrDefault(false);
            if (!businessResult.IsSuccess)
            {
                ThrowBusinessResult(businessResult);
                return Brushes.Black;
            }
            if (estSituation)
            {
                return ThemeHelper.FindResource("FontColor28") as SolidColorBrush;
            }
            else
            {
                return Brushes.Black;
            }
        }

        /// <summary>
        /// Entry point for loading the last-transfer information. It first resets the labels to "no
        /// transfer" in black, so that nothing stale remains when the service returns nothing.
        /// Outside full mode, only the repayment section is loaded. In full mode, it also resets
        /// closing and liasse, fetches the liasse name, then loads every section with one list
        /// call.
        /// </summary>
        public void ChargerInformationsDernieresEcrituresPassees(bool modeComplet)
        {
            LibelleTransfertOdRemboursement = PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertAucun");
            CouleurLibelleTransfertOdRemboursement = Brushes.Black;

            if (modeComplet)
            {
                LibelleTransfertOdCloture = PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertAucun");
                CouleurLibelleTransfertOdCloture = Brushes.Black;

                LibelleDernierTransfertLiasse = PassageEcrituresEmpruntModule.ObtenirResx("LibelleTransfertAucun");
                CouleurLibelleTransfertLiasse = Brushes.Black;

                // The sender is disposed once the liasse name has been read, before the entry
                // information is loaded.
                using (Interop.EmpruntInteropServiceSender sender = new Interop.EmpruntInteropServiceSender())
                {
                    BusinessResult result;
                    // The name is trimmed and formatted into the label before the result is
                    // examined, so the label is built even when violations are reported.
                    string nomLiasse = sender.ObtenirLibelleLiasse(out result).Trim();

                    // This label is formatted with InvariantCulture, whereas the last-transfer
                    // labels use CurrentCulture.
                    LibelleTransfertLiasse = string.Format(CultureInfo.InvariantCulture, PassageEcrituresEmpruntModule.ObtenirResx("TransfertLiasse"), nomLiasse);

                    if (result.HasViolations())
                    {
                        ThrowBusinessResult(result);
                        AccessibiliteTransfertLiasse = false;
                        // An edit is begun before the entity-backed TransfertLiasseActif is
                        // written, as the other loading paths do before setting entity properties.
                        BeginEdit();
                        TransfertLiasseActif = false;
                    }
                    else
                    {
                        AccessibiliteTransfertLiasse = true;
                    }
                }

                // The list call also covers the repayment section, so
                // RemonterInformationsOdRemboursement is not needed in full mode.
                RemonterInformationsToutesEcritures();
            }
            else
            {
                RemonterInformationsOdRemboursement();
            }
        }

        /// <summary>
        /// Asks the service for the single OdRemboursement entry of the loan module for the current
        /// exercise. When CheckBusinessResult fails or the value is null, the reset "no transfer"
        /// label stays in place.
        /// </summary>
        private void RemonterInformationsOdRemboursement()
        {
            BusinessResult<InfoEcritureModule> reponseOdRemboursement = ServiceModel.ServiceProviderHelper<IEcriModuleService>.Instance.ChargerInfoEcriModule((Module as PassageEcrituresEmpruntModule).ExerciceCourant.DossierId,
                                                                                                                                        (Module as PassageEcrituresEmpruntModule).ExerciceCourant.Id,
                                                                                                                                        EnumModuleCompta.Emprunt,
                                                                                                                                        EnumEmetteurTransf.OdRemboursement);
            if (CheckBusinessResult(reponseOdRemboursement))
            {
                if (reponseOdRemboursement.Value != null)
                {
                    BeginEdit();
                    ChargerInformationsOdRemboursement(reponseOdRemboursement.Value);
                }
            }
        }

        /// <summary>
        /// The three properties are stored first because the label and brush are then computed from
        /// those properties, not from infoEcriture directly.
        /// </summary>
        private void ChargerInformationsOdRemboursement(InfoEcritureModule infoEcriture)
        {
            ODRemboursementDateDernierTransfert = infoEcriture.DtTransf;
            ODRemboursementDateReferenceDernierTransfert = infoEcriture.DtRefTransf;
            ODRemboursementDernierTransfertAvecSimulation = infoEcriture.EstSimulation;
            LibelleTransfertOdRemboursement = ObtenirLibelleDernierTransfert(ODRemboursementDateDernierTransfert, ODRemboursementDateReferenceDernierTransfert, ODRemboursementDernierTransfertAvecSimulation);
            CouleurLibelleTransfertOdRemboursement = ObtenirCouleurLibelleSelonSimulation(ODRemboursementDateReferenceDernierTransfert, ODRemboursementDernierTransfertAvecSimulation);
        }

        /// <summary>
        /// Same sequence for the closing section: store the dates and the simulation flag, then
        /// derive the label with the three-argument overload and the colour.
        /// </summary>
        private void ChargerInformationsOdCloture(InfoEcritureModule infoEcriture)
        {
            ODClotureDateDernierTransfert = infoEcriture.DtTransf;
            ODClotureDateReferenceDernierTransfert = infoEcriture.DtRefTransf;
            ODClotureDernierTransfertAvecSimulation = infoEcriture.EstSimulation;
            LibelleTransfertOdCloture = ObtenirLibelleDernierTransfert(ODClotureDateDernierTransfert, ODClotureDateReferenceDernierTransfert, ODClotureDernierTransfertAvecSimulation);
            CouleurLibelleTransfertOdCloture = ObtenirCouleurLibelleSelonSimulation(ODClotureDateReferenceDernierTransfert, ODClotureDernierTransfertAvecSimulation);
        }

        /// <summary>
        /// The liasse label uses the two-argument overload, so it ignores EstSimulation, while the
        /// colour still takes the simulation flag into account.
        /// </summary>
        private void ChargerInformationsTransfertLiasse(InfoEcritureModule infoEcriture)
        {
            TransfertLiasseDateDernierTransfert = infoEcriture.DtTransf;
            TransfertLiasseDateReferenceDernierTransfert = infoEcriture.DtRefTransf;
            TransfertLiasseDernierTransfertAvecSimulation = infoEcriture.EstSimulation;
            LibelleDernierTransfertLiasse = ObtenirLibelleDernierTransfert(TransfertLiasseDateDernierTransfert, TransfertLiasseDateReferenceDernierTransfert);
            CouleurLibelleTransfertLiasse = ObtenirCouleurLibelleSelonSimulation(TransfertLiasseDateReferenceDernierTransfert, TransfertLiasseDernierTransfertAvecSimulation);
        }

        /// <summary>
        /// One service call returns the information for every emitter of the loan module in the
        /// current exercise; the list is dispatched by ChargerInformationsEcrituresModule.
        /// </summary>
        private void RemonterInformationsToutesEcritures()
        {
            BusinessResult<List<InfoEcritureModule>> result = ServiceModel.ServiceProviderHelper<IEcriModuleService>.Instance.ChargerListeInfoEcritureModule((Module as PassageEcrituresEmpruntModule).ExerciceCourant.DossierId,
                                                                                                                                                        (Module as PassageEcrituresEmpruntModule).ExerciceCourant.Id,
                                                                                                                                                        EnumModuleCompta.Emprunt);
            if (CheckBusinessResult(result))
            {
                if (result.Value != null)
                {
                    ChargerInformationsEcrituresModule(result.Value);
                }
            }
        }

        /// <summary>
        /// A null list returns before BeginEdit. Each entry is routed by EmetteurTransfId. When two
        /// entries share an emitter, the later one overwrites the earlier.
        /// </summary>
        private void ChargerInformationsEcrituresModule(List<InfoEcritureModule> listeInfoEcritures)
        {
            if (listeInfoEcritures == null)
            {
                return;
            }

            BeginEdit();
            foreach (InfoEcritureModule infoEcriture in listeInfoEcritures)
            {
                switch (infoEcriture.EmetteurTransfId)
                {
                    case EnumEmetteurTransf.TransfertLiasse:
                        ChargerInformationsTransfertLiasse(infoEcriture);
                        break;

                    case EnumEmetteurTransf.OdClotureGenerale:
                        ChargerInformationsOdCloture(infoEcriture);
                        break;

                    case EnumEmetteurTransf.OdRemboursement:
                        ChargerInformationsOdRemboursement(infoEcriture);
                        break;

                    default:
                        // An unknown emitter throws EnumException; entries already processed stay
                        // loaded and the remaining ones are skipped.
                        throw new EnumException("infoEcriture.EmetteurTransfId");
                }
            }
        }
        #endregion
    }
}
