namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Taches;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIRules;
    using Lanlavik.Compta.ComptaGenerale.Echanges.SaisieParamPublicationFichiers;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;

    public class SaisieParamPublicationFichiersModule : UIListModule<ParamPublicationFichierUI, ParamPublicationFichierUIView>
    {
        /// <summary>
        /// Creates a singleton instance of the view command descriptor describing the 'Publier' command.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieParamPublicationFichiersModule> PublierCommandProperty;

        public static readonly ViewCommandProperty<SaisieParamPublicationFichiersModule> SelectionnerRepertoireArchivageCommandProperty;

        public static readonly ViewCommandProperty<SaisieParamPublicationFichiersModule> SelectionnerRepertoireATraiterCommandProperty;

        static SaisieParamPublicationFichiersModule()
        {
            PublierCommandProperty = new ViewCommandProperty<SaisieParamPublicationFichiersModule>("PublierCommand", PublierCommandProperty_Execute, PublierCommandProperty_CanExecute);

            SelectionnerRepertoireArchivageCommandProperty = new ViewCommandProperty<SaisieParamPublicationFichiersModule>("SelectionnerRepertoireArchivageCommand", SelectionnerRepertoireArchivageCommandProperty_Execute);

            SelectionnerRepertoireATraiterCommandProperty = new ViewCommandProperty<SaisieParamPublicationFichiersModule>("SelectionnerRepertoireATraiterCommand", SelectionnerRepertoireATraiterCommandProperty_Execute);

            // These handlers are hooked once for the whole type in the static constructor. They
            // reach the module instance through the view's Module property.
            ParamPublicationFichierUIView.CodeProperty.Changing += CodeProperty_Changing;

            RepertoireATraiterUIView.ValueProperty.Changing += ValueProperty_Changing;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieParamPublicationFichiersModule"/>.
        /// </summary>
        public SaisieParamPublicationFichiersModule()
        {
            this.Manager.LoadExecuted += Manager_LoadExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;
        }

        /// <summary>
        /// Methode appele a l enregistrement
        /// </summary>
        /// <param name="sender">emetteur</param>
        /// <param name="e">arguments d'execution</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The rules are sent to the service only when the screen has passed validation.
            if (this.IsValidated)
            {
                this.EnregistrerParametragePublication();
            }
        }

        /// <summary>
        /// Methode appele au chargement de l'ecran
        /// </summary>
        /// <param name="sender">emetteur</param>
        /// <param name="e">arguments d'execution</param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            var businessResult = ServiceProviderHelper<IParamPublicationFichierService>.Instance.ChargerListeParamPublicationFichier();
            // The list is replaced only when the load succeeded. If it failed, the entities
            // already on screen are kept.
            if (this.CheckBusinessResult(businessResult))
            {
                var listParamUI = businessResult.Value.Select(param => ParamPublicationFichierUIRules.TransformerParamPublicationFichier(param)).ToList();
                this.CurrentEntities.LoadFrom(listParamUI);
            }
        }

        /// <summary>
        /// Methode appelé à l'initialisation
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();

            // The first load is started here, after base initialisation, so the
            // Manager_LoadExecuted handler wired in the constructor fills the list.
            this.Manager.LoadExecutedDefault(this);
        }

        /// <summary>
        /// Evenement handler qui s'enclechne avant une modification de la proprieté Code
        /// </summary>
        /// <param name="sender">Emetteur de l'evenement</param>
        /// <param name="e">Argument de l'evenement</param>
        private static void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamPublicationFichierUI, ParamPublicationFichierUIView, string> e)
        {
            // A proposed code is rejected through the business result if another rule in the
            // loaded list already uses it.
            var paramList = (e.EntityView.Module as SaisieParamPublicationFichiersModule).CurrentEntities;
            e.BusinessResult.Merge(ParamPublicationFichierUIRules.ControlerUniciteCode(paramList, e.ProposedValue));
        }

        /// <summary>
        /// Evenement handler qui s'enclechne avant une modification de la proprieté Value
        /// </summary>
        /// <param name="sender">Emetteur de l'evenement</param>
        /// <param name="e">Argument de l'evenement</param>
        private static void ValueProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<RepertoireATraiterUI, RepertoireATraiterUIView, string> e)
        {
            // Empty values are not checked, so a folder entry can be cleared without failing the
            // uniqueness check.
            if (e.ProposedValue.IsNotNullOrEmpty())
            {
                // The uniqueness check is run against the folders of the rule currently selected
                // in the module, not across all rules.
                var paramActif = (e.EntityView.Module as SaisieParamPublicationFichiersModule).CurrentItems.CurrentItem.UpdatedEntity as ParamPublicationFichierUI;
                e.BusinessResult.Merge(ParamPublicationFichierUIRules.ControlerUniciteRepertoireATraiter(paramActif.ListeRepertoireATraiter, e.ProposedValue));
            }
        }

        /// <summary>
        /// Méthode de sauvegarde de l'ajout, modification et/ou suppresion d'un params
        /// </summary>
        private void EnregistrerParametragePublication()
        {
            List<ParamPublicationFichierUI> listAdded = new List<ParamPublicationFichierUI>();
            List<ParamPublicationFichierUI> listModified = new List<ParamPublicationFichierUI>();
            List<ParamPublicationFichierUI> listDeleted = new List<ParamPublicationFichierUI>();

            // The pending lists are copied before the service call so the loop below still sees
            // the rules that were just added.
            listAdded.AddRange(this.AddedEntities);
            listModified.AddRange(this.ModifiedEntities);
            listDeleted.AddRange(this.DeletedEntities);

            if (!this.CheckBusinessResult(ServiceProviderHelper<IParamPublicationFichierService>.Instance.EnregistrerListeParamPublicationFichier(listAdded.Select(paramUI => ParamPublicationFichierUIRules.TransformerParamPublicationFichierUI(paramUI)).ToList(),
                listModified.Select(paramUI => ParamPublicationFichierUIRules.TransformerParamPublicationFichierUI(paramUI)).ToList(),
                listDeleted.Select(paramUI => ParamPublicationFichierUIRules.TransformerParamPublicationFichierUI(paramUI)).ToList())))
                return;

            foreach (var itemAjoute in listAdded)
            {
                // Rules added in this save are found again by code and switched to the Update
                // right, so later edits are treated as modifications and not as new inserts.
                // Matching by code relies on the uniqueness check done in CodeProperty_Changing.
                ParamPublicationFichierUIView paramView = this.CurrentItems.FirstOrDefault(x => x.Code.Equals(itemAjoute.Code));
                if (paramView != null)
                    paramView.RightTypeCode = RightType.Update;
            }
        }

        /// <summary>
        /// Méthode d'ouverture de la sélection de répertoire
        /// </summary>
        /// <param name="repertoire">répertoire din</param>
        /// <returns>répertoire sélectionné</returns>
        private string OuvrirSelectionRepertoire(string repertoire)
        {
            String repertoireCible = repertoire;
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.SelectedPath = repertoireCible;
            dialog.ShowNewFolderButton = true;
            // The folder passed in is returned unchanged when the dialog is cancelled, and callers
            // rely on that to detect that nothing was chosen.
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                repertoireCible = dialog.SelectedPath;
            return repertoireCible;
        }

        #region IDE Window.PublierCommand

        /// <summary>
        /// These dependencies make the framework re-evaluate CanExecute whenever one of the fields
        /// tested there changes.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.Code")]
        [DependOn("CurrentItems.CurrentItem.Libelle")]
        [DependOn("CurrentItems.CurrentItem.ListeRepertoireATraiter.CurrentItem.Value")]
        [DependOn("CurrentItems.CurrentItem.ListeTypeFluxFichier.Count")]
        /// <summary>
        /// Gets the command that represents the 'Publier' command on this page.
        /// This object returned by this property models the a view command defined on this module.
        /// </summary>
        /// <value>The command object.</value>
        public ViewCommand PublierCommand
        {
            get { return this.GetValue(PublierCommandProperty); }
        }

        /// <summary>
        /// Determines whether the 'Publier' command can be executed.
        /// </summary>
        /// <param name="sender">The object that triggered the command routed event.</param>
        /// <param name="e">The command that triggered the command routed event.</param>
        private static void PublierCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisieParamPublicationFichiersModule> e)
        {
            var vue = e.EntityView.CurrentItems.CurrentItem;

            if (vue == null)
            {
                e.CanExecute = false;
                return;
            }

            //Libelle et code vide
            if (string.IsNullOrWhiteSpace(vue.Code) || string.IsNullOrWhiteSpace(vue.Libelle)
                || string.IsNullOrWhiteSpace(vue.ListeRepertoireATraiter.FirstOrDefault()?.Value)
                || !vue.ListeTypeFluxFichier.HasElement())
            {
                e.CanExecute = false;
                return;
            }

            e.CanExecute = true;
        }

        /// <summary>
        /// Execution de l'action premettant de publier les fichiers du paramétrage actif
        /// </summary>
        /// <param name="sender">Initiateur de l'evenement.</param>
        /// <param name="e">Evenement relatif à la commande.</param>
        private static void PublierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParamPublicationFichiersModule> e)
        {
            if (e.EntityView.Manager.SaveExecutedDefault(sender))
            {
                // Saving first, and only if it succeeds, means the scheduled task never runs on a
                // rule that has not been saved yet. The code of the current rule is what is passed
                // to the task.
                var idTache = PublicationFichierRules.ID_PUBLICATION_FICHIER;
                //Actualiser la date de déclenchement de 1 minute pour lancer la tache de traitement
                if (e.EntityView.CheckBusinessResult(ServiceProviderHelper<ITacheService>.Instance.ModifierTachePlanifiee(
                        new TachePlanifiee()
                        {
                            Id = idTache,
                            TypeTache = TaskType.Process,
                            EstActive = true,
                            CommandeLancement = TaskRules.LigneCommandeTacheConsole,
                            DateDebut = DateTime.Now.AddMinutes(1),
                            Recurrence = RecurrenceTachePlanifiee.Aucune,
                            ParametresLancement = e.EntityView.CurrentItems.CurrentItem.Code,
                            Token = TachePlanifieeUIRules.Token
                        })))
                    DialogBox.ShowMessage("ComptaGenerale.Echanges.SaisieParamPublicationFichiersForm.MessageTraitement", MessageBoxButton.OK);
            }
        }
        #endregion

        #region IDE Window.SelectionnerRepertoireArchivageCommand

        /// <summary>
        /// Gets the command that selects the archive directory on this page.
        /// This object returned by this property models the a view command defined on this module.
        /// </summary>
        /// <value>The command object.</value>
        public ViewCommand SelectionnerRepertoireArchivageCommand
        {
            get { return this.GetValue(SelectionnerRepertoireArchivageCommandProperty); }
        }


        /// <summary>
        /// Executes the command that selects the archive directory.
        /// This object exposed by this module is used when the command defined on this module is executed.
        /// </summary>
        /// <param name="sender">The object that triggered the command routed event.</param>
        /// <param name="e">The command that triggered the command routed event.</param>
        private static void SelectionnerRepertoireArchivageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParamPublicationFichiersModule> e)
        {
            // When a rule is selected, its archive folder is edited in place. When the list is
            // empty, a blank rule is added instead and the mandatory-code error is raised, so the
            // user has to fill in the code and label before picking folders.
            if (e.EntityView.CurrentItems.HasElement())
            {
                var repertoireCible = e.EntityView.CurrentItems.CurrentItem.RepertoireArchivage;
                e.EntityView.CurrentItems.CurrentItem.BeginEdit();
                e.EntityView.CurrentItems.CurrentItem.RepertoireArchivage = e.EntityView.OuvrirSelectionRepertoire(repertoireCible);
            }
            else
            {
                //création du paramétrage si non présent
                e.EntityView.CurrentItems.AddEntity(new ParamPublicationFichierUIView());

                var paramPublicationFichierView = e.EntityView.CurrentItems.CurrentItem;
                paramPublicationFichierView.CheckBusinessError(() => paramPublicationFichierView.Code, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Echanges.SaisieParamPublicationFichiersForm.CodeLibelleObligatoire");
            }
        }
        #endregion

        #region IDE Window.SelectionnerRepertoireATraiterCommand

        /// <summary>
        /// Gets the command that selects the directory to process on this page.
        /// This object returned by this property models the a view command defined on this module.
        /// </summary>
        /// <value>The command object.</value>
        public ViewCommand SelectionnerRepertoireATraiterCommand
        {
            get { return this.GetValue(SelectionnerRepertoireATraiterCommandProperty); }
        }

        /// <summary>
        /// Executes the command that selects the directory to process.
        /// This object exposed by this module is used when the command defined on this module is executed.
        /// </summary>
        /// <param name="sender">The object that triggered the command routed event.</param>
        /// <param name="e">The command that triggered the command routed event.</param>
        private static void SelectionnerRepertoireATraiterCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieParamPublicationFichiersModule> e)
        {
            string repertoire = e.Parameter as String;
            if (e.EntityView.CurrentItems.CurrentItem == null)
                return;
            var repertoireCible = e.EntityView.OuvrirSelectionRepertoire(repertoire);
            // A current rule exists here; an empty list ends the command before the dialog.
            var currentItems = e.EntityView.CurrentItems.CurrentItem.ListeRepertoireATraiter;

            // Nothing changes when the dialog was cancelled or the same folder was picked again,
            // because the returned path then equals the one passed in. This keeps a cancel from
            // marking the rule as modified.
            if (!string.Equals(repertoire, repertoireCible))
            {
                // With no folder yet, a new entry is added and becomes the current one. Otherwise
                // the current entry is put into edit mode before it is overwritten, so only the
                // selected folder entry is replaced.
                if (currentItems.Count == 0)
                {
                    RepertoireATraiterUIView repertoireATraiterUIView = new RepertoireATraiterUIView();
                    currentItems.Add(repertoireATraiterUIView);
                }
                else
                {
                    currentItems.CurrentItem.BeginEdit();
                }
                currentItems.CurrentItem.Value = repertoireCible;

            }
        }
        #endregion
    }
}
