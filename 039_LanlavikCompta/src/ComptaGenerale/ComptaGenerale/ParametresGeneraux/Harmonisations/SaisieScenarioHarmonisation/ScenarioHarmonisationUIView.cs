namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation
{
    using Lanlavik.Data;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    using System.Collections.Generic;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;

    public class ScenarioHarmonisationUIView : Lanlavik.Windows.Data.EntityViewBase<ScenarioHarmonisationUI>
    {
        #region Méthodes

        public override string DeleteRequestMessage
        {
            get
            {
                var message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisationForm.ConfirmationSuppressionScenarioHarmo", ScenarioHarmonisation.Code, ScenarioHarmonisation.Libelle);
                return !string.IsNullOrEmpty(message) ? message : base.DeleteRequestMessage;
            }
        }

        /// <summary>
        /// La suppression de l'entité parent doit entrainer la supression de ses enfants
        /// </summary>
        private void ListeDossierCandidatHarmoProperty_DeleteItems(object sender, DeleteItemsEventArgs<DossierCandidatHarmoView> e)
        {
            foreach (var vue in e.DeleteItems)
            {
                ListeDossierCandidatHarmo.RemoveWhere(d => string.Equals(d.Code, vue.Code));
                this.ScenarioHarmonisation.ListeDossiersATraiter.RemoveWhere(d => string.Equals(d, vue.Code));
            }
        }

        private void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<DossierCandidatHarmo, DossierCandidatHarmoView, string> e)
        {
            e.BusinessResult.Merge(ScenarioHarmonisationRules.VerifierUniciteDossierCandidat(e.ProposedValue, UpdatingEntity.ListeDossierCandidatHarmo));
        }

        #region Lookup() : rechercher une entreprise

        private void ChoixEntrepriseLookup_Initialize(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            e.Params.AfficherUniquementCopie = false;
            e.Params.AfficherUniquementOriginal = true;
            e.Params.TypeDossierACharger = TypeDossierChoixEntreprise.DossierEtalon;
            e.Params.VisibiliteEntreprises = ChoixEntrepriseVisible.ToutesEntreprises;
            e.Params.VoirEntreprisesMasquees = false;
            e.Params.VoirUniquementEtalons = false;
            e.Params.ListeAExclure = new List<System.Guid>();
            e.Params.ListeAExclure.Add(ScenarioHarmonisation.DossierId);
            e.Params.AutoriserSelectionExterne = true;
        }

        #endregion

        public Lanlavik.Windows.Input.ViewCommand AjoutMultipleCommand
        {
            get { return GetValue(AjoutMultipleCommandProperty); }
        }

        public static readonly Lanlavik.Windows.Data.Internal.ViewBase<ScenarioHarmonisationUI>.ViewCommandProperty<ScenarioHarmonisationUIView> AjoutMultipleCommandProperty =
            new Lanlavik.Windows.Data.Internal.ViewBase<ScenarioHarmonisationUI>.ViewCommandProperty<ScenarioHarmonisationUIView>(
                "AjoutMultipleCommand",
                AjoutMultipleCommandProperty_Execute);
        private static void AjoutMultipleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ScenarioHarmonisationUIView> e)
        {
            e.EntityView.SelectionDossierMutliSelection();
        }

        internal void SelectionDossierMutliSelection()
        {
            LookupHelper Lookup = LookupHelper.CreateHelper();

            Lookup.KindId = "CO.ChoixEntreprise.ChoixEntrepriseParCodeLookupKind";

            Lookup.SelectedKeys = new List<string>();
            Lookup.IsMultiSelection = true;
            ChoixEntrepriseParCodeLookupModule.LookupEvents[Lookup].Initialize += this.ChoixEntrepriseLookup_Initialize;
            if (Lookup.ShowDialog() == Lanlavik.Windows.DialogResult.OK)
            {
                if (Lookup.SelectedKeys.Count > 0)
                {
                    foreach (string code in Lookup.SelectedKeys)
                    {
                        if (!ListeDossierCandidatHarmo.Any(d => string.Equals(d.Code, code)))
                        {
                            var newDossier = new DossierCandidatHarmo()
                            {
                                Code = code,
                                DomaineId = this.ScenarioHarmonisation.DomaineId,
                                DossierId = this.ScenarioHarmonisation.DossierId,

                            };
                            this.ListeDossierCandidatHarmo.AddEntity(newDossier);
                            this.ListeDossierCandidatHarmo.EndEdit();
                        }
                    }
                }
            }
        }

        private void DossierCandidatHarmoViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<DossierCandidatHarmo, DossierCandidatHarmoView> e)
        {
            if (e.EntityView.Code.IsNullOrEmpty())
            {
                e.BusinessResult.AddError(() => e.EntityView.Code, Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmonisationErrors.CodeDossierVide");
            }
            else
            {
                e.BusinessResult.Merge(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ScenarioHarmonisationRules.ValiderDossierCandidatHarmo(this.UpdatingEntity.ListeDossierCandidatHarmo));
            }
        }

        #endregion

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUIView> ScenarioHarmonisationUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUIView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.DossierCandidatHarmoView> ListeDossierCandidatHarmo
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUIView.ListeDossierCandidatHarmoProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.DossierCandidatHarmo, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.DossierCandidatHarmoView> ListeDossierCandidatHarmoProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.DossierCandidatHarmo, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.DossierCandidatHarmoView>("ListeDossierCandidatHarmo");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationView ScenarioHarmonisation
        {
            get
            {
                return this.GetValue(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUIView.ScenarioHarmonisationProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ScenarioHarmonisation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationView> ScenarioHarmonisationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ScenarioHarmonisation, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation.ScenarioHarmonisationView>("ScenarioHarmonisation");

        public ScenarioHarmonisationUIView()
        {
            ListeDossierCandidatHarmoProperty.DeleteItems += this.ListeDossierCandidatHarmoProperty_DeleteItems;
            DossierCandidatHarmoView.CodeProperty.Changing += this.CodeProperty_Changing;
            DossierCandidatHarmoView.DossierCandidatHarmoViewInstance.Validating += this.DossierCandidatHarmoViewInstance_Validating;
            ChoixEntrepriseParCodeLookupModule.LookupEvents[DossierCandidatHarmoView.CodeProperty].Initialize += this.ChoixEntrepriseLookup_Initialize;
        }
    }
}
