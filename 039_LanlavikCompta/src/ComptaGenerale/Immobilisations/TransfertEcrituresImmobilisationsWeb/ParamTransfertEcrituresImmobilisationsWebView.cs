using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Messaging;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisationsWeb {
    public class ParamTransfertEcrituresImmobilisationsWebView : EntityViewBase<ParamTransfertEcrituresImmobilisationsWeb> {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamTransfertEcrituresImmobilisationsWeb, ParamTransfertEcrituresImmobilisationsWebView> ParamTransfertEcrituresImmobilisationsWebViewInstance = new EntityInstanceProperty<ParamTransfertEcrituresImmobilisationsWeb, ParamTransfertEcrituresImmobilisationsWebView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamTransfertEcrituresImmobilisationsWeb, ParamTransfertEcrituresImmobilisationsWebView, DateTimeOffset?> DateDernierTransfertEcrituresProperty = new EntityValueProperty<ParamTransfertEcrituresImmobilisationsWeb, ParamTransfertEcrituresImmobilisationsWebView, DateTimeOffset?>("DateDernierTransfertEcritures");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamTransfertEcrituresImmobilisationsWeb, ParamTransfertEcrituresImmobilisationsWebView, DateTimeOffset?> DateDernierTransfertLiasseProperty = new EntityValueProperty<ParamTransfertEcrituresImmobilisationsWeb, ParamTransfertEcrituresImmobilisationsWebView, DateTimeOffset?>("DateDernierTransfertLiasse");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamTransfertEcrituresImmobilisationsWeb, ParamTransfertEcrituresImmobilisationsWebView, String> CodeJournalProperty = new EntityValueProperty<ParamTransfertEcrituresImmobilisationsWeb, ParamTransfertEcrituresImmobilisationsWebView, String>("CodeJournal");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamTransfertEcrituresImmobilisationsWeb, ParamTransfertEcrituresImmobilisationsWebView, DateTime?> DateCalculAmortissementsProperty = new EntityValueProperty<ParamTransfertEcrituresImmobilisationsWeb, ParamTransfertEcrituresImmobilisationsWebView, DateTime?>("DateCalculAmortissements");

        private ViewBase<ParamTransfertEcrituresImmobilisationsWeb>.ViewValueProperty<ParamTransfertEcrituresImmobilisationsWebView, bool> estTransfertEcrituresSelectionneProperty = new ViewBase<ParamTransfertEcrituresImmobilisationsWeb>.ViewValueProperty<ParamTransfertEcrituresImmobilisationsWebView, bool>("EstTransfertEcrituresSelectionne", true);

        private ViewBase<ParamTransfertEcrituresImmobilisationsWeb>.ViewValueProperty<ParamTransfertEcrituresImmobilisationsWebView, bool> estTransfertLiasseSelectionneProperty = new ViewBase<ParamTransfertEcrituresImmobilisationsWeb>.ViewValueProperty<ParamTransfertEcrituresImmobilisationsWebView, bool>("EstTransfertLiasseSelectionne", true);

        /// <summary>Initialisation</summary>
        public ParamTransfertEcrituresImmobilisationsWebView() {
                JournalIntervalleLookupModule.LookupEvents[CodeJournalProperty].Initialize += TransfertEcrituresImmobilisationsWebModule_Initialize_CodeJournal;
        }

        /// <summary>Au premier affichage du lookup Journal.</summary>
        private void TransfertEcrituresImmobilisationsWebModule_Initialize_CodeJournal(Object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e) {
            e.Params.Filtres.DossierId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
            e.Params.Filtres.ExerciceId = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id;
            e.Params.Filtres.ListeClassesEcriture = new List<ClasseEcriture> { ClasseEcriture.Operation };
            e.Params.Filtres.ListeTypesJournaux = InitialisationListeTypesJournaux();
            e.Params.ActiverGestionEtalon = true;
            e.Params.AutoriseCreationAutomatique = true;
        }

        [DependOn("DateCalculAmortissements")]
        public String DateCalculAmortissementLabel {
            get {
                return EstSituation() ? ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisationsWebForm.DateCalculAmortissementSituationLabel", DateCalculAmortissements?.ToString("dd/MM/yyyy")) : ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisationsWebForm.DateCalculAmortissementLabel", DateCalculAmortissements?.ToString("dd/MM/yyyy"));
            }
        }

        [DependOn("DateDernierTransfertEcritures")]
        public String DernierTransfertEcrituresRealiseLabel {
            get {
                return DateDernierTransfertEcritures != null ? ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisationsWebForm.DernierTransfertEcrituresRealiseLabel", DateDernierTransfertEcritures?.ToString("dd/MM/yyyy")) : ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisationsWebForm.DernierTransfertEcrituresNonRealiseLabel");
            }
        }

        [DependOn("DateDernierTransfertLiasse")]
        public String DernierTransfertLiasseRealiseLabel {
            get {
                return DateDernierTransfertLiasse != null ? ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisationsWebForm.DernierTransfertLiasseRealiseLabel", DateDernierTransfertLiasse?.ToString("dd/MM/yyyy")) : ApplicationResources.Instance.GetString("ComptaGenerale.Immobilisations.TransfertEcrituresImmobilisationsWebForm.DernierTransfertLiasseNonRealiseLabel");
            }
        }

        public Boolean EstTransfertEcrituresSelectionne {
            get {
                return GetValue(estTransfertEcrituresSelectionneProperty);
            }
            set {
                SetValue(estTransfertEcrituresSelectionneProperty, value);
            }
        }

        public Boolean EstTransfertLiasseSelectionne {
            get {
                return GetValue(estTransfertLiasseSelectionneProperty);
            }
            set {
                SetValue(estTransfertLiasseSelectionneProperty, value);
            }
        }

        private List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> InitialisationListeTypesJournaux() {
            return EstSituation() ? new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> { Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.Situation } : new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> { Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.OD };
        }

        private Boolean EstSituation() {
            return false;
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTimeOffset? DateDernierTransfertEcritures {
            get {
                return GetValue(DateDernierTransfertEcrituresProperty);
            }
            set {
                SetValue(DateDernierTransfertEcrituresProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTimeOffset? DateDernierTransfertLiasse {
            get {
                return GetValue(DateDernierTransfertLiasseProperty);
            }
            set {
                SetValue(DateDernierTransfertLiasseProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public String CodeJournal {
            get {
                return GetValue(CodeJournalProperty);
            }
            set {
                SetValue(CodeJournalProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateCalculAmortissements {
            get {
                return GetValue(DateCalculAmortissementsProperty);
            }
            set {
                SetValue(DateCalculAmortissementsProperty, value);
            }
        }
    }
}
