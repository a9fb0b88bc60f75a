using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation
{
    /// <summary>
    /// Classe qui spécialise la classe EntityViewBase generic
    /// </summary>
    public class ScenarioHarmonisationView : Lanlavik.Windows.Data.EntityViewBase<ScenarioHarmonisation>
    {
        #region Propriétés

        /// <summary>
        /// Fichier de resources des erreurs métier
        /// </summary>
        private const string RESX_Errors = "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmonisationErrors";
        
        /// <summary>
        /// Propriété servant à gére la visibilité de la zone de commentaire en lecture seule
        /// </summary>
        public static readonly Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewValueProperty<ScenarioHarmonisationView, Rights.RightType> VisibiliteCommentaireProperty = new Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewValueProperty<ScenarioHarmonisationView, Rights.RightType>("VisibiliteCommentaire");

        public static readonly Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView> MonterCorrespondanceJournauxCommandProperty = new Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView>("MonterCorrespondanceJournauxCommand", new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView>>(MonterCorrespondanceJournauxCommandProperty_Execute), new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView>>(MonterCorrespondanceJournauxCommandProperty_CanExecute), Windows.Input.CanExecuteTrigger.Explicit);

        public static readonly Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView> DescendreCorrespondanceJournauxCommandProperty = new Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView>("DescendreCorrespondanceJournauxCommand", new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView>>(DescendreCorrespondanceJournauxCommandProperty_Execute), new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView>>(DescendreCorrespondanceJournauxCommandProperty_CanExecute), Windows.Input.CanExecuteTrigger.Explicit);

        public static readonly Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView> MonterCorrespondanceTVACommandProperty = new Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView>("MonterCorrespondanceTVACommand", new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView>>(MonterCorrespondanceTVACommandProperty_Execute), new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView>>(MonterCorrespondanceTVACommandProperty_CanExecute));

        public static readonly Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView> DescendreCorrespondanceTVACommandProperty = new Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView>("DescendreCorrespondanceTVACommand", new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView>>(DescendreCorrespondanceTVACommandProperty_Execute), new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView>>(DescendreCorrespondanceTVACommandProperty_CanExecute));

        public static readonly Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView> MonterCorrespondanceQuantiteAnalytiqueCommandProperty = new Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView>("MonterCorrespondanceQuantiteAnalytiqueCommand", new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView>>(MonterCorrespondanceQuantiteAnalytiqueCommandProperty_Execute), new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView>>(MonterCorrespondanceQuantiteAnalytiqueCommandProperty_CanExecute));

        public static readonly Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView> DescendreCorrespondanceQuantiteAnalytiqueCommandProperty = new Windows.Data.Internal.ViewBase<ScenarioHarmonisation>.ViewCommandProperty<ScenarioHarmonisationView>("DescendreCorrespondanceQuantiteAnalytiqueCommand", new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView>>(DescendreCorrespondanceQuantiteAnalytiqueCommandProperty_Execute), new System.EventHandler<Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView>>(DescendreCorrespondanceQuantiteAnalytiqueCommandProperty_CanExecute));

        /// <summary>
        /// Paramétrage des propriétés de saisie
        /// </summary>
        static ScenarioHarmonisationView()
        {
            CodeProperty.MaxLength = 30;
            CodeProperty.FilterChar = ScenarioHarmonisationRules.CaracteresAlphaNumeriques;
            CodeProperty.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            LibelleProperty.MaxLength = 80;
        }
        #endregion

        #region Surchages des events de la classe EntityViewBase

        /// <summary>
        /// Bind event handlers to the related nodes of the entity view
        /// </summary>
        public ScenarioHarmonisationView()
        {
            CorrespondanceJournauxView.CorrespondanceJournauxViewInstance.SetDefaultValues += new System.EventHandler<Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceJournaux, CorrespondanceJournauxView>>(this.CorrespondanceJournauxViewInstance_SetDefaultValues);
            CorrespondanceHarmoView<CorrespondanceJournaux>.NouveauCodeProperty.Changing += new System.EventHandler<Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CorrespondanceJournaux, CorrespondanceHarmoView<CorrespondanceJournaux>, string>>(this.NouveauCodeJournalProperty_Changing);
            CorrespondanceTVAView.CorrespondanceTVAViewInstance.SetDefaultValues += new System.EventHandler<Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceTVA, CorrespondanceTVAView>>(this.CorrespondanceTVAViewInstance_SetDefaultValues);
            CorrespondanceHarmoView<CorrespondanceTVA>.NouveauCodeProperty.Changing += new System.EventHandler<Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CorrespondanceTVA, CorrespondanceHarmoView<CorrespondanceTVA>, string>>(this.NouveauCodeTVAProperty_Changing);
            CorrespondanceQuantitesView.CorrespondanceQuantitesViewInstance.SetDefaultValues += new System.EventHandler<Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceQuantites, CorrespondanceQuantitesView>>(this.CorrespondanceQuantitesViewInstance_SetDefaultValues);
            CorrespondanceHarmoView<CorrespondanceQuantites>.NouveauCodeProperty.Changing += new System.EventHandler<Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CorrespondanceQuantites, CorrespondanceHarmoView<CorrespondanceQuantites>, string>>(this.NouveauCodeQuantiteProperty_Changing);
            ScenarioHarmonisationViewInstance.Initialized += new System.EventHandler<Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<ScenarioHarmonisation, ScenarioHarmonisationView>>(this.ScenarioHarmonisationViewInstance_Initialized);
            ScenarioHarmonisationViewInstance.Validating += new System.EventHandler<Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ScenarioHarmonisation, ScenarioHarmonisationView>>(this.ScenarioHarmonisationViewInstance_Validating);
            Lanlavik.Windows.Lookups.Internal.UILookupModuleBase<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Listes.ModeExecutionScenarioLookupModule, Lanlavik.Windows.Lookups.EnumEntity<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ModeExecutionScenario>, Lanlavik.Windows.Lookups.EnumView<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ModeExecutionScenario>, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ModeExecutionScenario, Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Listes.ModeExecutionScenarioLookupParams, Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Listes.ModeExecutionScenarioLookupParams>>.LookupEvents[ModeExecutionProperty].Initialize += new System.EventHandler<Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Listes.ModeExecutionScenarioLookupParams>>(this.ModeExecutionScenarioLookup_Initialize);
            ListeCorrespondanceComptesProperty.AddItem += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CorrespondanceComptesView>>(ListeCorrespondanceComptesProperty_AddItem);
            ListeCorrespondanceComptesProperty.DeleteItems += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CorrespondanceComptesView>>(ListeCorrespondanceComptesProperty_DeleteItems);
            ListeCorrespondanceJournauxProperty.AddItem += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CorrespondanceJournauxView>>(ListeCorrespondanceJournauxProperty_AddItem);
            ListeCorrespondanceJournauxProperty.DeleteItems += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CorrespondanceJournauxView>>(ListeCorrespondanceJournauxProperty_DeleteItems);
            ListeCorrespondanceTVAProperty.AddItem += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CorrespondanceTVAView>>(ListeCorrespondanceTVAProperty_AddItem);
            ListeCorrespondanceTVAProperty.DeleteItems += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CorrespondanceTVAView>>(ListeCorrespondanceTVAProperty_DeleteItems);
            ListeCorrespondanceQuantitesProperty.AddItem += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CorrespondanceQuantitesView>>(ListeCorrespondanceQuantitesProperty_AddItem);
            ListeCorrespondanceQuantitesProperty.DeleteItems += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CorrespondanceQuantitesView>>(ListeCorrespondanceQuantitesProperty_DeleteItems);
            ListeCorrespondanceActivitesProperty.AddItem += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CorrespondanceActivitesView>>(ListeCorrespondanceActivitesProperty_AddItem);
            ListeCorrespondanceActivitesProperty.DeleteItems += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CorrespondanceActivitesView>>(ListeCorrespondanceActivitesProperty_DeleteItems);
            CodeProperty.Changing += new System.EventHandler<Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<ScenarioHarmonisation, ScenarioHarmonisationView, string>>(this.CodeProperty_Changing);
            EstGenererBalanceSituationN1Property.Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>>>(EstGenererBalanceSituationN1Property_Changed);
            EstGenererBalanceSituationN2Property.Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>>>(EstGenererBalanceSituationN2Property_Changed);
        }

        #region ListeCorrespondanceComptes

        /// <summary>
        /// Lorsqu'une correspondance de comptes est ajoutée, on active le traitement des correspondances de comptes harmonisés
        /// </summary>
        private void ListeCorrespondanceComptesProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CorrespondanceComptesView> e)
        {
            this.EstActiverHarmoComptes = true;
        }

        private void ListeCorrespondanceComptesProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CorrespondanceComptesView> e)
        {
            if (e.ListView.Count == 0)
            {
                this.EstActiverHarmoComptes = false;
            }
        }

        #endregion

        #region ListeCorrespondanceJournaux

        /// <summary>
        /// Lorsqu'une correspondance de journaux est ajoutée, on active le traitement des correspondances des journaux harmonisés
        /// </summary>
        private void ListeCorrespondanceJournauxProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CorrespondanceJournauxView> e)
        {
            this.EstActiverHarmoJournaux = true;
        }

        private void ListeCorrespondanceJournauxProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CorrespondanceJournauxView> e)
        {
            if (e.ListView.Count == 0)
            {
                this.EstActiverHarmoJournaux = false;
            }
        }
        #endregion

        #region ListeCorrespondanceTVA

        /// <summary>
        /// Lorsqu'une correspondance de TVA est ajoutée, on active le traitement des correspondances des codes TVA harmonisés
        /// </summary>
        private void ListeCorrespondanceTVAProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CorrespondanceTVAView> e)
        {
            this.EstActiverHarmoCodeTVA = true;
        }

        private void ListeCorrespondanceTVAProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CorrespondanceTVAView> e)
        {
            if (e.ListView.Count == 0)
            {
                this.EstActiverHarmoCodeTVA = false;
            }
        }

        #endregion

        #region ListeCorrespondanceQuantites

        /// <summary>
        /// Lorsqu'une correspondance de quantites est ajoutée, on active le traitement des correspondances des quantites analytiques harmonisées
        /// </summary>
        private void ListeCorrespondanceQuantitesProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CorrespondanceQuantitesView> e)
        {
            this.EstActiverHarmoQuantitesAna = true;
        }

        private void ListeCorrespondanceQuantitesProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CorrespondanceQuantitesView> e)
        {
            if (e.ListView.Count == 0)
            {
                this.EstActiverHarmoQuantitesAna = false;
            }
        }

        #endregion

        #region ListeCorrespondanceActivites

        /// <summary>
        /// Lorsqu'une correspondance des activtiés est ajoutée, on active le traitement des correspondances des activtiés harmonisés
        /// </summary>
        private void ListeCorrespondanceActivitesProperty_AddItem(object sender, Lanlavik.Windows.Data.PropertyDescription.AddItemEventArgs<CorrespondanceActivitesView> e)
        {
            this.EstActiverHarmoActivitesAna = true;
        }

        private void ListeCorrespondanceActivitesProperty_DeleteItems(object sender, Lanlavik.Windows.Data.PropertyDescription.DeleteItemsEventArgs<CorrespondanceActivitesView> e)
        {
            if (e.ListView.Count == 0)
            {
                this.EstActiverHarmoActivitesAna = false;
            }
        }
        #endregion

        #region Code Property

        /// <summary>
        /// Vérifier qu'il n'y a pas déjà dans le périmètre un scénario d'harmonisation utilisant ce code.
        /// </summary>
        private void CodeProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<ScenarioHarmonisation, ScenarioHarmonisationView, string> e)
        {
            // Préparation des critères du data provider
            var result = this.Module.InstanceFor<ScenarioHarmonisationDataProvider>(ScenarioHarmonisationDataProvider.Description).ChargerListeScenarioHarmonisation(e.EntityView.DomaineId.Value, e.EntityView.DossierId, e.EntityView.PerimetreId);
            e.BusinessResult.Merge(result);

            if (e.BusinessResult.IsSuccess)
            {
                var listeVerification = new System.Collections.Generic.List<ScenarioHarmonisation>();

                if (result.Value != null)
                {
                    listeVerification = result.Value;
                }

                e.BusinessResult.Merge(ScenarioHarmonisationRules.VerifierCodeUniqueScenario(e.ProposedValue, e.EntityView.PerimetreId, listeVerification));
            }
        }

        #endregion

        #region EstGenererBalanceSituationN1

        /// <summary>
        /// Si on ne calcule pas la balance de situation N-1 alors on ne calcule pas la balance de situation N-2
        /// </summary>
        private void EstGenererBalanceSituationN1Property_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ScenarioHarmonisation, ScenarioHarmonisationView, bool?> e)
        {
            if (e.CurrentValue.HasValue)
            {
                if (e.CurrentValue == false)
                {
                    e.EntityView.EstGenererBalanceSituationN2 = e.CurrentValue;
                }
            }
        }

        /// <summary>
        /// Si on calcule la balance de situation N-2 alors on calcul la balance de situation N-1
        /// </summary>
        private static void EstGenererBalanceSituationN2Property_Changed(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ScenarioHarmonisation, ScenarioHarmonisationView, bool?> e)
        {
            if (e.CurrentValue.HasValue)
            {
                if (e.CurrentValue == true)
                {
                    e.EntityView.EstGenererBalanceSituationN1 = e.CurrentValue;
                }
            }
        }

        #endregion

        /// <summary>
        /// Initialization time event.
        /// </summary>
        private void ScenarioHarmonisationViewInstance_Initialized(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyInitializedEventArgs<ScenarioHarmonisation, ScenarioHarmonisationView> e)
        {
            if (e.Trigger == Windows.Data.PropertyDescription.EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            var view = e.EntityView;

            if (view.ListeCorrespondanceComptes != null)
            {
                view.ListeCorrespondanceComptes.SortDescriptions.Clear();
                view.ListeCorrespondanceComptes.SortDescriptions.Add(new System.ComponentModel.SortDescription(CorrespondanceHarmoView<CorrespondanceComptes>.AncienCodeProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
            }

            if (view.ListeCorrespondanceJournaux != null)
            {
                view.ListeCorrespondanceJournaux.SortDescriptions.Clear();
                view.ListeCorrespondanceJournaux.SortDescriptions.Add(new System.ComponentModel.SortDescription(CorrespondanceHarmoView<CorrespondanceJournaux>.OrdreProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
            }

            if (view.ListeCorrespondanceTVA != null)
            {
                view.ListeCorrespondanceTVA.SortDescriptions.Clear();
                view.ListeCorrespondanceTVA.SortDescriptions.Add(new System.ComponentModel.SortDescription(CorrespondanceHarmoView<CorrespondanceTVA>.OrdreProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
            }

            if (view.ListeCorrespondanceQuantites != null)
            {
                view.ListeCorrespondanceQuantites.SortDescriptions.Clear();
                view.ListeCorrespondanceQuantites.SortDescriptions.Add(new System.ComponentModel.SortDescription(CorrespondanceHarmoView<CorrespondanceQuantites>.OrdreProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
            }

            if (view.ListeCorrespondanceActivites != null)
            {
                view.ListeCorrespondanceActivites.SortDescriptions.Clear();
                view.ListeCorrespondanceActivites.SortDescriptions.Add(new System.ComponentModel.SortDescription(CorrespondanceHarmoView<CorrespondanceActivites>.AncienCodeProperty.Name, System.ComponentModel.ListSortDirection.Ascending));
            }

            if (string.IsNullOrWhiteSpace(view.Commentaire))
            {
                view.VisibiliteCommentaire = Rights.RightType.Hidden;
            }
            else
            {
                view.VisibiliteCommentaire = Rights.RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Validating time event.
        /// </summary>
        private void ScenarioHarmonisationViewInstance_Validating(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<ScenarioHarmonisation, ScenarioHarmonisationView> e)
        {
            if (!ScenarioHarmonisationRules.EstCodeScenarioRenseigne(e.EntityView.Code))
            {
                e.BusinessResult.AddError(() => e.EntityView.Code, Compta.Common.COBusinessErrorKinds.DonneeObligatoire, "CodeScenarioObligatoire");
            }
            e.BusinessResult.Merge(ScenarioHarmonisationRules.VerifierActivationParametre(e.EntityView.UpdatingEntity));
        }
        #endregion

        /// <summary>
        /// Obtenir le libellé du périmètre courant
        /// </summary>
        [Lanlavik.Data.DependOn("PerimetreId")]
        public string LibellePerimetre
        {
            get
            {
                var libelle = string.Empty;
                var result = this.Module.InstanceFor<CFGIP.Common.PerimetreDataProvider>(CFGIP.Common.PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(this.PerimetreId);

                if (this.CheckBusinessResult(result) && result.Value != null)
                {
                    libelle = result.Value;
                }

                return libelle;
            }
        }

        #region ModeExecutionScenario - Sélecteur

        private void ModeExecutionScenarioLookup_Initialize(object sender, Windows.Lookups.InitializeLookupModuleEventArgs<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.Listes.ModeExecutionScenarioLookupParams> e)
        {
            e.Params.ListeModeExclus = new System.Collections.Generic.List<Compta.ComptaGenerale.Administrations.Enumerations.ModeExecutionScenario> { Compta.ComptaGenerale.Administrations.Enumerations.ModeExecutionScenario.Automatique };
        }

        #endregion

        #region Propriété - VisibiliteCommentaire
        /// <summary>
        /// Rôle du champ de saisie commentaire
        /// </summary>
        public Rights.RightType VisibiliteCommentaire
        {
            get
            {
                return this.GetValue(VisibiliteCommentaireProperty);
            }
            set
            {
                this.SetValue(VisibiliteCommentaireProperty, value);
            }
        }
        #endregion

        #region Correspondance Journaux

        private void NouveauCodeJournalProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CorrespondanceJournaux, CorrespondanceHarmoView<CorrespondanceJournaux>, string> e)
        {
            if (e.EntityView == null || e.EntityView.UpdatingEntity.AncienCode == null)
            {
                return;
            }

            var listeElements = new System.Collections.Generic.List<CorrespondanceHarmo>(this.UpdatingEntity.ListeCorrespondanceJournaux);

            e.BusinessResult.Merge(ScenarioHarmonisationRules.VerifierOrdonnancementCorrespondances(listeElements, e.ProposedValue, e.EntityView.UpdatingEntity.Ordre));
        }

        private void CorrespondanceJournauxViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceJournaux, CorrespondanceJournauxView> e)
        {
            if (!this.ListeCorrespondanceJournaux.IsEmpty)
            {
                e.NewEntity.Ordre = this.ListeCorrespondanceJournaux.Count - 1;
            }
            else
            {
                e.NewEntity.Ordre = 0;
            }

            e.IsRecordable = false;
        }

        /// <summary>
        /// Remonter l'ordre de la correspondance journaux courante dans la grille de la scénario
        /// </summary>
        [Lanlavik.Data.DependOn("ListeCorrespondanceJournaux.CurrentPosition")]
        [Lanlavik.Data.DependOn("ListeCorrespondanceJournaux.CurrentItem.Ordre")]
        public Windows.Input.ViewCommand MonterCorrespondanceJournauxCommand
        {
            get
            {
                return this.GetValue(MonterCorrespondanceJournauxCommandProperty);
            }
        }

        private static void MonterCorrespondanceJournauxCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView> e)
        {
            if (e.EntityView.ListeCorrespondanceJournaux != null && e.EntityView.ListeCorrespondanceJournaux.CurrentItem != null && e.EntityView.ListeCorrespondanceJournaux.Count > 1)
            {
                e.CanExecute = e.EntityView.ListeCorrespondanceJournaux.CurrentPosition > 0;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void MonterCorrespondanceJournauxCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView> e)
        {
            ScenarioHarmonisationView.ChangerOrdre(e.EntityView.ListeCorrespondanceJournaux, false);
        }

        /// <summary>
        /// Descendre l'ordre de la correspondance journaux courante dans la grille de la scénario
        /// </summary>
        [Lanlavik.Data.DependOn("ListeCorrespondanceJournaux.CurrentPosition")]
        [Lanlavik.Data.DependOn("ListeCorrespondanceJournaux.CurrentItem.Ordre")]
        public Windows.Input.ViewCommand DescendreCorrespondanceJournauxCommand
        {
            get
            {
                return this.GetValue(DescendreCorrespondanceJournauxCommandProperty);
            }
        }

        private static void DescendreCorrespondanceJournauxCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView> e)
        {
            if (e.EntityView.ListeCorrespondanceJournaux != null && e.EntityView.ListeCorrespondanceJournaux.CurrentItem != null && e.EntityView.ListeCorrespondanceJournaux.Count > 1)
            {
                e.CanExecute = e.EntityView.ListeCorrespondanceJournaux.CurrentPosition < e.EntityView.ListeCorrespondanceJournaux.Count - 1;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void DescendreCorrespondanceJournauxCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView> e)
        {
            ScenarioHarmonisationView.ChangerOrdre(e.EntityView.ListeCorrespondanceJournaux, true);
        }

        private static void ChangerOrdre(Lanlavik.Windows.Data.ListView<CorrespondanceJournauxView> listeCorrespondanceJournaux, bool estDescendre)
        {
            if (listeCorrespondanceJournaux.CurrentPosition < listeCorrespondanceJournaux.Count)
            {
                if (listeCorrespondanceJournaux.CurrentItem.Ordre.HasValue)
                {
                    var ordreElementCourant = listeCorrespondanceJournaux.CurrentItem.Ordre.Value;
                    CorrespondanceJournauxView ordreElementSuivantOuPrecedent = new CorrespondanceJournauxView();

                    if (estDescendre)
                    {
                        ordreElementSuivantOuPrecedent = listeCorrespondanceJournaux.OrderBy(c => c.Ordre).Where(c => c.Ordre > ordreElementCourant).FirstOrDefault();
                    }
                    else
                    {
                        ordreElementSuivantOuPrecedent = listeCorrespondanceJournaux.OrderByDescending(c => c.Ordre).Where(c => c.Ordre < ordreElementCourant).FirstOrDefault();
                    }

                    if (ordreElementSuivantOuPrecedent != null)
                    {
                        if (ordreElementSuivantOuPrecedent.Ordre.HasValue)
                        {
                            listeCorrespondanceJournaux.CurrentItem.BeginEdit();
                            listeCorrespondanceJournaux.CurrentItem.Ordre = ordreElementSuivantOuPrecedent.Ordre;
                            listeCorrespondanceJournaux.CurrentItem.EndEdit();

                            ordreElementSuivantOuPrecedent.BeginEdit();
                            ordreElementSuivantOuPrecedent.Ordre = ordreElementCourant;
                            ordreElementSuivantOuPrecedent.EndEdit();
                        }
                    }

                    listeCorrespondanceJournaux.Refresh();
                }
            }
        }

        #endregion

        #region Correspondance Codes TVA

        private void NouveauCodeTVAProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CorrespondanceTVA, CorrespondanceHarmoView<CorrespondanceTVA>, string> e)
        {
            if (e.EntityView == null || e.EntityView.UpdatingEntity.AncienCode == null)
            {
                return;
            }

            var listeElements = new System.Collections.Generic.List<CorrespondanceHarmo>(this.UpdatingEntity.ListeCorrespondanceTVA);

            e.BusinessResult.Merge(ScenarioHarmonisationRules.VerifierOrdonnancementCorrespondances(listeElements, e.ProposedValue, e.EntityView.UpdatingEntity.Ordre));
        }

        private void CorrespondanceTVAViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceTVA, CorrespondanceTVAView> e)
        {
            ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceTVA(e.NewEntity);

            if (this.ListeCorrespondanceTVA.Count > 0)
            {
                e.NewEntity.Ordre = this.ListeCorrespondanceTVA.Count - 1;
            }
            else
            {
                e.NewEntity.Ordre = 0;
            }

            e.IsRecordable = false;
        }

        /// <summary>
        /// Remonter l'ordre de la correspondance TVA courante dans la grille de la scénario
        /// </summary>
        [Lanlavik.Data.DependOn("ListeCorrespondanceTVA.CurrentPosition")]
        [Lanlavik.Data.DependOn("ListeCorrespondanceTVA.CurrentItem.Ordre")]
        public Windows.Input.ViewCommand MonterCorrespondanceTVACommand
        {
            get
            {
                return this.GetValue(MonterCorrespondanceTVACommandProperty);
            }
        }

        private static void MonterCorrespondanceTVACommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView> e)
        {
            if (e.EntityView != null && e.EntityView.ListeCorrespondanceTVA.Count > 1)
            {
                e.CanExecute = e.EntityView.ListeCorrespondanceTVA.CurrentPosition > 0;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void MonterCorrespondanceTVACommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView> e)
        {
            ScenarioHarmonisationView.ChangerOrdre(e.EntityView.ListeCorrespondanceTVA, false);
        }

        /// <summary>
        /// Descendre l'ordre de la correspondance TVA courante dans la grille de la scénario
        /// </summary>
        [Lanlavik.Data.DependOn("ListeCorrespondanceTVA.CurrentPosition")]
        [Lanlavik.Data.DependOn("ListeCorrespondanceTVA.CurrentItem.Ordre")]
        public Windows.Input.ViewCommand DescendreCorrespondanceTVACommand
        {
            get
            {
                return this.GetValue(DescendreCorrespondanceTVACommandProperty);
            }
        }

        private static void DescendreCorrespondanceTVACommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView> e)
        {
            if (e.EntityView != null && e.EntityView.ListeCorrespondanceTVA.Count > 1)
            {
                e.CanExecute = e.EntityView.ListeCorrespondanceTVA.CurrentPosition < e.EntityView.ListeCorrespondanceTVA.Count - 1;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void DescendreCorrespondanceTVACommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView> e)
        {
            ScenarioHarmonisationView.ChangerOrdre(e.EntityView.ListeCorrespondanceTVA, true);
        }

        private static void ChangerOrdre(Lanlavik.Windows.Data.ListView<CorrespondanceTVAView> listeCorrespondanceTVA, bool estDescendre)
        {
            CorrespondanceTVAView ordreElementSuivantOuPrecedent = new CorrespondanceTVAView();

            if (!estDescendre)
            {
                ordreElementSuivantOuPrecedent = listeCorrespondanceTVA.OrderBy(elt => elt.Ordre).Previous(elt => elt.Ordre == listeCorrespondanceTVA.CurrentItem.Ordre);
            }
            else
            {
                ordreElementSuivantOuPrecedent = listeCorrespondanceTVA.OrderBy(elt => elt.Ordre).Next(elt => elt.Ordre == listeCorrespondanceTVA.CurrentItem.Ordre);
            }

            if (ordreElementSuivantOuPrecedent != null)
            {
                if (ordreElementSuivantOuPrecedent.Ordre.HasValue)
                {
                    if (listeCorrespondanceTVA.CurrentItem.Ordre.HasValue)
                    {
                        var ordreElementSuivantOuPrecedentValue = ordreElementSuivantOuPrecedent.Ordre.Value;
                        var ordreElementCourant = listeCorrespondanceTVA.CurrentItem.Ordre.Value;

                        ordreElementSuivantOuPrecedent.BeginEdit();
                        ordreElementSuivantOuPrecedent.Ordre = ordreElementCourant;
                        ordreElementSuivantOuPrecedent.EndEdit();

                        listeCorrespondanceTVA.CurrentItem.BeginEdit();
                        listeCorrespondanceTVA.CurrentItem.Ordre = ordreElementSuivantOuPrecedentValue;
                        listeCorrespondanceTVA.CurrentItem.EndEdit();
                    }
                }
            }

            listeCorrespondanceTVA.Refresh();
        }

        #endregion

        #region Correspondance Quantite Analytique

        private void NouveauCodeQuantiteProperty_Changing(object sender, Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<CorrespondanceQuantites, CorrespondanceHarmoView<CorrespondanceQuantites>, string> e)
        {
            if (e.EntityView == null || e.EntityView.UpdatingEntity.AncienCode == null)
            {
                return;
            }

            var listeElements = new System.Collections.Generic.List<CorrespondanceHarmo>(this.UpdatingEntity.ListeCorrespondanceQuantites);

            e.BusinessResult.Merge(ScenarioHarmonisationRules.VerifierOrdonnancementCorrespondances(listeElements, e.ProposedValue, e.EntityView.UpdatingEntity.Ordre));
        }

        private void CorrespondanceQuantitesViewInstance_SetDefaultValues(object sender, Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs<CorrespondanceQuantites, CorrespondanceQuantitesView> e)
        {
            ScenarioHarmonisationRules.InitialiserNouvelleCorrespondanceQuantites(e.NewEntity);

            if (this.ListeCorrespondanceQuantites.Count > 0)
            {
                e.NewEntity.Ordre = this.ListeCorrespondanceQuantites.Count - 1;
            }
            else
            {
                e.NewEntity.Ordre = 0;
            }

            e.IsRecordable = false;
        }

        /// <summary>
        /// Remonter l'ordre de la correspondance Quantite analytique courante dans la grille de la scénario
        /// </summary>
        [Lanlavik.Data.DependOn("ListeCorrespondanceQuantites.CurrentPosition")]
        [Lanlavik.Data.DependOn("ListeCorrespondanceQuantites.CurrentItem.Ordre")]
        public Windows.Input.ViewCommand MonterCorrespondanceQuantiteAnalytiqueCommand
        {
            get
            {
                return this.GetValue(MonterCorrespondanceQuantiteAnalytiqueCommandProperty);
            }
        }

        private static void MonterCorrespondanceQuantiteAnalytiqueCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView> e)
        {
            if (e.EntityView != null && e.EntityView.ListeCorrespondanceQuantites.Count > 1)
            {
                e.CanExecute = e.EntityView.ListeCorrespondanceQuantites.CurrentPosition > 0;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void MonterCorrespondanceQuantiteAnalytiqueCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView> e)
        {
            ScenarioHarmonisationView.ChangerOrdre(e.EntityView.ListeCorrespondanceQuantites, false);
        }

        /// <summary>
        /// Descendre l'ordre de la correspondance Quantite analytique courante dans la grille de la scénario
        /// </summary>
        [Lanlavik.Data.DependOn("ListeCorrespondanceQuantites.CurrentPosition")]
        [Lanlavik.Data.DependOn("ListeCorrespondanceQuantites.CurrentItem.Ordre")]
        public Windows.Input.ViewCommand DescendreCorrespondanceQuantiteAnalytiqueCommand
        {
            get
            {
                return this.GetValue(DescendreCorrespondanceQuantiteAnalytiqueCommandProperty);
            }
        }

        private static void DescendreCorrespondanceQuantiteAnalytiqueCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ScenarioHarmonisationView> e)
        {
            if (e.EntityView != null && e.EntityView.ListeCorrespondanceQuantites.Count > 1)
            {
                e.CanExecute = e.EntityView.ListeCorrespondanceQuantites.CurrentPosition < e.EntityView.ListeCorrespondanceQuantites.Count - 1;
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void DescendreCorrespondanceQuantiteAnalytiqueCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ScenarioHarmonisationView> e)
        {
            ScenarioHarmonisationView.ChangerOrdre(e.EntityView.ListeCorrespondanceQuantites, true);
        }

        private static void ChangerOrdre(Lanlavik.Windows.Data.ListView<CorrespondanceQuantitesView> listeCorrespondanceQuantites, bool estDescendre)
        {
            CorrespondanceQuantitesView ordreElementSuivantOuPrecedent = new CorrespondanceQuantitesView();

            if (!estDescendre)
            {
                ordreElementSuivantOuPrecedent = listeCorrespondanceQuantites.OrderBy(elt => elt.Ordre).Previous(elt => elt.Ordre == listeCorrespondanceQuantites.CurrentItem.Ordre);
            }
            else
            {
                ordreElementSuivantOuPrecedent = listeCorrespondanceQuantites.OrderBy(elt => elt.Ordre).Next(elt => elt.Ordre == listeCorrespondanceQuantites.CurrentItem.Ordre);
            }

            if (ordreElementSuivantOuPrecedent != null)
            {
                if (ordreElementSuivantOuPrecedent.Ordre.HasValue)
                {
                    if (listeCorrespondanceQuantites.CurrentItem.Ordre.HasValue)
                    {
                        var ordreElementSuivantOuPrecedentValue = ordreElementSuivantOuPrecedent.Ordre.Value;
                        var ordreElementCourant = listeCorrespondanceQuantites.CurrentItem.Ordre.Value;

                        ordreElementSuivantOuPrecedent.BeginEdit();
                        ordreElementSuivantOuPrecedent.Ordre = ordreElementCourant;
                        ordreElementSuivantOuPrecedent.EndEdit();

                        listeCorrespondanceQuantites.CurrentItem.BeginEdit();
                        listeCorrespondanceQuantites.CurrentItem.Ordre = ordreElementSuivantOuPrecedentValue;
                        listeCorrespondanceQuantites.CurrentItem.EndEdit();
                    }
                }
            }

            listeCorrespondanceQuantites.Refresh();
        }

        #endregion

        #region General Properties

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioHarmonisation, ScenarioHarmonisationView> ScenarioHarmonisationViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioHarmonisation, ScenarioHarmonisationView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, int?> DomaineIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, int?>("DomaineId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Guid>("DossierId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Guid> PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Guid>("PerimetreId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, string>("Code");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, string>("Libelle");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<System.DateTime>> DateModifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<System.DateTime>>("DateModif");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>> EstGenererBalanceSituationN1Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>>("EstGenererBalanceSituationN1");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>> EstGenererBalanceSituationN2Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>>("EstGenererBalanceSituationN2");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>> EstActiverHarmoComptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>>("EstActiverHarmoComptes");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>> EstActiverHarmoJournauxProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>>("EstActiverHarmoJournaux");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>> EstActiverHarmoCodeTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>>("EstActiverHarmoCodeTVA");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>> EstActiverHarmoActivitesAnaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>>("EstActiverHarmoActivitesAna");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>> EstActiverHarmoQuantitesAnaProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>>("EstActiverHarmoQuantitesAna");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>> EstTraiterTousDossiersProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, System.Nullable<bool>>("EstTraiterTousDossiers");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<ScenarioHarmonisation, ScenarioHarmonisationView, string> ListeDossiersATraiterProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<ScenarioHarmonisation, ScenarioHarmonisationView, string>("ListeDossiersATraiter");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ScenarioHarmonisation, ScenarioHarmonisationView, CorrespondanceTVA, CorrespondanceTVAView> ListeCorrespondanceTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ScenarioHarmonisation, ScenarioHarmonisationView, CorrespondanceTVA, CorrespondanceTVAView>("ListeCorrespondanceTVA");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ScenarioHarmonisation, ScenarioHarmonisationView, CorrespondanceJournaux, CorrespondanceJournauxView> ListeCorrespondanceJournauxProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ScenarioHarmonisation, ScenarioHarmonisationView, CorrespondanceJournaux, CorrespondanceJournauxView>("ListeCorrespondanceJournaux");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ScenarioHarmonisation, ScenarioHarmonisationView, CorrespondanceActivites, CorrespondanceActivitesView> ListeCorrespondanceActivitesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ScenarioHarmonisation, ScenarioHarmonisationView, CorrespondanceActivites, CorrespondanceActivitesView>("ListeCorrespondanceActivites");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ScenarioHarmonisation, ScenarioHarmonisationView, CorrespondanceQuantites, CorrespondanceQuantitesView> ListeCorrespondanceQuantitesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ScenarioHarmonisation, ScenarioHarmonisationView, CorrespondanceQuantites, CorrespondanceQuantitesView>("ListeCorrespondanceQuantites");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ScenarioHarmonisation, ScenarioHarmonisationView, CorrespondanceComptes, CorrespondanceComptesView> ListeCorrespondanceComptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<ScenarioHarmonisation, ScenarioHarmonisationView, CorrespondanceComptes, CorrespondanceComptesView>("ListeCorrespondanceComptes");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ModeExecutionScenario> ModeExecutionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ModeExecutionScenario>("ModeExecution");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.LieuExecutionScenario> LieuExecutionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.LieuExecutionScenario>("LieuExecution");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, string> CodeDossierEtalonSourceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, string>("CodeDossierEtalonSource");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, string> CommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioHarmonisation, ScenarioHarmonisationView, string>("Commentaire");

        /// <summary>
        /// Gets or sets DomaineId entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineId
        {
            get
            {
                return this.GetValue(DomaineIdProperty);
            }

            set
            {
                this.SetValue(DomaineIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets DossierId entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue(DossierIdProperty);
            }

            set
            {
                this.SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets PerimetreId entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return this.GetValue(PerimetreIdProperty);
            }

            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets Code entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue(CodeProperty);
            }

            set
            {
                this.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets Libelle entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue(LibelleProperty);
            }

            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets DateModif entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModif
        {
            get
            {
                return this.GetValue(DateModifProperty);
            }

            set
            {
                this.SetValue(DateModifProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstGenererBalanceSituationN1 entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstGenererBalanceSituationN1
        {
            get
            {
                return this.GetValue(EstGenererBalanceSituationN1Property);
            }

            set
            {
                this.SetValue(EstGenererBalanceSituationN1Property, value);
            }
        }

        /// <summary>
        /// Gets or sets EstGenererBalanceSituationN2 entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstGenererBalanceSituationN2
        {
            get
            {
                return this.GetValue(EstGenererBalanceSituationN2Property);
            }

            set
            {
                this.SetValue(EstGenererBalanceSituationN2Property, value);
            }
        }

        /// <summary>
        /// Gets or sets EstActiverHarmoComptes entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActiverHarmoComptes
        {
            get
            {
                return this.GetValue(EstActiverHarmoComptesProperty);
            }

            set
            {
                this.SetValue(EstActiverHarmoComptesProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstActiverHarmoJournaux entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActiverHarmoJournaux
        {
            get
            {
                return this.GetValue(EstActiverHarmoJournauxProperty);
            }

            set
            {
                this.SetValue(EstActiverHarmoJournauxProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstActiverHarmoCodeTVA entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActiverHarmoCodeTVA
        {
            get
            {
                return this.GetValue(EstActiverHarmoCodeTVAProperty);
            }

            set
            {
                this.SetValue(EstActiverHarmoCodeTVAProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstActiverHarmoActivitesAna entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActiverHarmoActivitesAna
        {
            get
            {
                return this.GetValue(EstActiverHarmoActivitesAnaProperty);
            }

            set
            {
                this.SetValue(EstActiverHarmoActivitesAnaProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstActiverHarmoQuantitesAna entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActiverHarmoQuantitesAna
        {
            get
            {
                return this.GetValue(EstActiverHarmoQuantitesAnaProperty);
            }

            set
            {
                this.SetValue(EstActiverHarmoQuantitesAnaProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets EstTraiterTousDossiers entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstTraiterTousDossiers
        {
            get
            {
                return this.GetValue(EstTraiterTousDossiersProperty);
            }

            set
            {
                this.SetValue(EstTraiterTousDossiersProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets ListeDossiersATraiter entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<string> ListeDossiersATraiter
        {
            get
            {
                return this.GetValue(ListeDossiersATraiterProperty);
            }

            set
            {
                this.SetValue(ListeDossiersATraiterProperty, value);
            }
        }

        /// <summary>
        /// Gets ListeCorrespondanceTVA entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<CorrespondanceTVAView> ListeCorrespondanceTVA
        {
            get
            {
                return this.GetValue(ListeCorrespondanceTVAProperty);
            }
        }

        /// <summary>
        /// Gets ListeCorrespondanceJournaux entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<CorrespondanceJournauxView> ListeCorrespondanceJournaux
        {
            get
            {
                return this.GetValue(ListeCorrespondanceJournauxProperty);
            }
        }

        /// <summary>
        /// Gets ListeCorrespondanceActivites entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<CorrespondanceActivitesView> ListeCorrespondanceActivites
        {
            get
            {
                return this.GetValue(ListeCorrespondanceActivitesProperty);
            }
        }

        /// <summary>
        /// Gets ListeCorrespondanceQuantites entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<CorrespondanceQuantitesView> ListeCorrespondanceQuantites
        {
            get
            {
                return this.GetValue(ListeCorrespondanceQuantitesProperty);
            }
        }

        /// <summary>
        /// Gets ListeCorrespondanceComptes entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<CorrespondanceComptesView> ListeCorrespondanceComptes
        {
            get
            {
                return this.GetValue(ListeCorrespondanceComptesProperty);
            }
        }

        /// <summary>
        /// Gets or sets ModeExecution entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Compta.ComptaGenerale.Administrations.Enumerations.ModeExecutionScenario ModeExecution
        {
            get
            {
                return this.GetValue(ModeExecutionProperty);
            }

            set
            {
                this.SetValue(ModeExecutionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets LieuExecution entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Compta.ComptaGenerale.Administrations.Enumerations.LieuExecutionScenario LieuExecution
        {
            get
            {
                return this.GetValue(LieuExecutionProperty);
            }

            set
            {
                this.SetValue(LieuExecutionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets CodeDossierEtalonSource entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeDossierEtalonSource
        {
            get
            {
                return this.GetValue(CodeDossierEtalonSourceProperty);
            }

            set
            {
                this.SetValue(CodeDossierEtalonSourceProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets Commentaire entity property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commentaire
        {
            get
            {
                return this.GetValue(CommentaireProperty);
            }

            set
            {
                this.SetValue(CommentaireProperty, value);
            }
        }

        #endregion
    }
}
