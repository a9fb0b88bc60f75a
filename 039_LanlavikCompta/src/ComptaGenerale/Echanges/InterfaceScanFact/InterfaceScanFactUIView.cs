using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.InterfaceScanFact
{

    public class InterfaceScanFactUIView : EntityViewBase<InterfaceScanFactUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InterfaceScanFactUI, InterfaceScanFactUIView> InterfaceScanFactUIViewInstance =
            new EntityInstanceProperty<InterfaceScanFactUI, InterfaceScanFactUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Guid> ExerciceIdProperty =
            new EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Guid>("ExerciceId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Guid> JournalIdProperty =
            new EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Guid>("JournalId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Boolean?> ExporterCompteTVAJournauxProperty =
            new EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Boolean?>("ExporterCompteTVAJournaux");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Boolean?> ExporterAutresDonneesCPTProperty =
            new EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Boolean?>("ExporterAutresDonneesCPT");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Boolean?> ExporterAnalytiqueProperty =
            new EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Boolean?>("ExporterAnalytique");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Boolean?> ExporterEcritureProperty =
            new EntityValueProperty<InterfaceScanFactUI, InterfaceScanFactUIView, Boolean?>("ExporterEcriture");

        public InterfaceScanFactUIView()
        {
            UILookupModuleBase<JournalLookupModule, Journal, JournalView, Guid, JournalLookupParams, EntityViewBase<JournalLookupParams>>.LookupEvents[JournalIdProperty].Initialize += InterfaceScanFactUIView_Initialize;
            UILookupModuleBase<ExerciceLookupModule, Exercice, ExerciceView, Guid, FiltreExercice, EntityViewBase<FiltreExercice>>.LookupEvents[ExerciceIdProperty].Initialize += InterfaceScanFactUIView_Initialize;

            InterfaceScanFactUIViewInstance.SetDefaultValues += InterfaceScanFactUIViewInstance_SetDefaultValues;
            InterfaceScanFactUIViewInstance.Validating += InterfaceScanFactUIViewInstance_Validating;

            ExporterCompteTVAJournauxProperty.Changed += ExporterCompteTVAJournauxProperty_Changed;
        }

        private void InterfaceScanFactUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<InterfaceScanFactUI, InterfaceScanFactUIView> e)
        {
            var contextDossier = Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);

            e.NewEntity.ExerciceId = contextDossier.IdentifiantExerciceParDefaut;

            using (var commonInterop = new CommonInteropServiceSender())
            {
                var paramScanFactInterop = commonInterop.ChargerParametreScanFact();

                if (paramScanFactInterop != null)
                {
                    e.NewEntity.ExporterAnalytique = paramScanFactInterop.ExporterAnalytique;
                    e.NewEntity.ExporterAutresDonneesCPT = paramScanFactInterop.ExporterAutresDonneesCPT;
                    e.NewEntity.ExporterEcriture = paramScanFactInterop.ExporterEcritures;
                    e.NewEntity.ExporterCompteTVAJournaux = paramScanFactInterop.ExporterCompteTVAJournaux;
                }
                else
                {
                    e.NewEntity.ExporterAnalytique = true;
                    e.NewEntity.ExporterAutresDonneesCPT = true;
                    e.NewEntity.ExporterEcriture = true;
                    e.NewEntity.ExporterCompteTVAJournaux = true;
                }
            }
        }

        private void InterfaceScanFactUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<InterfaceScanFactUI, InterfaceScanFactUIView> e)
        {
            if (GuidHelper.IsNullOrEmpty(e.EntityView.JournalId))
            {
                e.BusinessResult.AddError(() => e.EntityView.JournalId, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.InterfaceScanFactForm.JournalObligatoire");
                return;
            }

            if (!VerifierLiaisonScanFact())
            {
                e.BusinessResult.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Echanges.InterfaceScanFactForm.CouplageImpossible");
            }
        }

        private void InterfaceScanFactUIView_Initialize(object sender, InitializeLookupModuleEventArgs<FiltreExercice> e)
        {
            e.Params.EtatExercice = FiltreEtatExercice.Ouvert;
        }

        private void InterfaceScanFactUIView_Initialize(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            e.Params.Filtres.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            e.Params.Filtres.ExerciceId = ExerciceId;

            e.Params.ActiverGestionEtalon = false;
            e.Params.AutoriseCreationAutomatique = false;
            e.Params.AutoriseSaisieInexistant = false;

            if (e.Params.Filtres.ListeTypesJournaux == null)
            {
                e.Params.Filtres.ListeTypesJournaux = new List<TypeJournal>();
            }

            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.AchatsFacthering);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.AchatsDebiteurs);
            e.Params.Filtres.ListeTypesJournaux.Add(TypeJournal.AchatsCapitalisation);
        }

        private void ExporterCompteTVAJournauxProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<InterfaceScanFactUI, InterfaceScanFactUIView, Boolean?> e)
        {
            if (!e.CurrentValue.Value)
                ExporterAutresDonneesCPT = false;
        }

        private static Boolean VerifierLiaisonScanFact()
        {
            var result = false;

            using (var commonInterop = new CommonInteropServiceSender())
            {
                result = commonInterop.DonnerActivationScanFact();
            }

            return result;
        }

        /// <summary>
        /// Business property: Type de droits pour la consultation/création d'un tiers
        /// </summary>
        [DependOn(nameof(ExporterCompteTVAJournaux))]
        public RightType InfosTiersRightType =>
            ExporterCompteTVAJournaux.Value ?
            RightType.Update :
            RightType.ReadOnly;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceId
        {
            get { return GetValue<Guid>(ExerciceIdProperty); }
            set { SetValue<Guid>(ExerciceIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid JournalId
        {
            get { return GetValue<Guid>(JournalIdProperty); }
            set { SetValue<Guid>(JournalIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? ExporterCompteTVAJournaux
        {
            get { return GetValue<Boolean?>(ExporterCompteTVAJournauxProperty); }
            set { SetValue<Boolean?>(ExporterCompteTVAJournauxProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? ExporterAutresDonneesCPT
        {
            get { return GetValue<Boolean?>(ExporterAutresDonneesCPTProperty); }
            set { SetValue<Boolean?>(ExporterAutresDonneesCPTProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? ExporterAnalytique
        {
            get { return GetValue<Boolean?>(ExporterAnalytiqueProperty); }
            set { SetValue<Boolean?>(ExporterAnalytiqueProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Boolean? ExporterEcriture
        {
            get { return GetValue<Boolean?>(ExporterEcritureProperty); }
            set { SetValue<Boolean?>(ExporterEcritureProperty, value); }
        }
    }

}
