/*
 * Consults the processing-file records through a filtered list module built on
 * FichierTraitementMaj and its filter view. Three view commands act on the module: apply validates
 * any pending filter edit and reloads, reset drops pending edits and restores the filter, and
 * print opens a tabular report over a data grid passed as the parameter. Loading checks the filter
 * with its UI rules before asking IRapportTraitementsMAJService for the list. When the manager's
 * save runs, the ids of the entities removed from the list are sent to the same service for
 * deletion.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ
{
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ.ConsultationRapportTraitementsMAJ;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using Lanlavik.Reporting.Rendering;
    using Lanlavik.Reporting.Windows;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Module de consultation du suivi des traitements MAJ
    /// </summary>
    public class ConsultationRapportTraitementsMAJModule : COListAvecFiltreModule<FichierTraitementMaj, FichierTraitementMajView, FiltreFichierTraitementsMAJ, FiltreFichierTraitementsMAJView>
    {
        #region Commands

        /// <summary>
        /// La commande appliquer le filtre.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<FichierTraitementMaj>>.ViewCommandProperty<ConsultationRapportTraitementsMAJModule> AppliquerFiltresCommandProperty = new ViewBase<ListOfEntities<FichierTraitementMaj>>.ViewCommandProperty<ConsultationRapportTraitementsMAJModule>("AppliquerFiltresCommand", AppliquerFiltresCommandProperty_Execute);

        /// <summary>
        /// La commande réinitialiser le filtre.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<FichierTraitementMaj>>.ViewCommandProperty<ConsultationRapportTraitementsMAJModule> ReinitialiserFiltresCommandProperty = new ViewBase<ListOfEntities<FichierTraitementMaj>>.ViewCommandProperty<ConsultationRapportTraitementsMAJModule>("ReinitialiserFiltresCommand", ReinitialiserFiltresCommandProperty_Execute);

        /// <summary>
        /// La commande imprimer la liste des fichiers.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<FichierTraitementMaj>>.ViewCommandProperty<ConsultationRapportTraitementsMAJModule> ImprimerListeFichierCommandProperty = new ViewBase<ListOfEntities<FichierTraitementMaj>>.ViewCommandProperty<ConsultationRapportTraitementsMAJModule>("ImprimerListeFichierCommand", ImprimerListeFichierCommandProperty_Execute);

        /// <summary>
        /// Appliquer les filtres
        /// </summary>
        public ViewCommand AppliquerFiltresCommand
        {
            get { return this.GetValue(AppliquerFiltresCommandProperty); }
        }

        private static void AppliquerFiltresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapportTraitementsMAJModule> e)
        {
            if (e.EntityView.Filtres != null)
            {
                // An edit in progress must pass validation and be committed before the filter is
                // applied; if validation fails, nothing is applied. With no edit in progress, the
                // filter is applied as it stands.
                if (e.EntityView.Filtres.IsEditing)
                {
                    if (e.EntityView.Filtres.Validate(CultureInfo.CurrentUICulture))
                    {
                        // EndEdit comes before AppliquerFiltre so that the values just typed are
                        // the ones the reload uses.
                        e.EntityView.Filtres.EndEdit();
                        e.EntityView.AppliquerFiltre();
                    }
                }
                else
                {
                    e.EntityView.AppliquerFiltre();
                }
            }
        }

        /// <summary>
        /// Réinitialiser les filtres
        /// </summary>
        public ViewCommand ReinitialiserFiltresCommand
        {
            get { return this.GetValue(ReinitialiserFiltresCommandProperty); }
        }

        private static void ReinitialiserFiltresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapportTraitementsMAJModule> e)
        {
            // With no filter view, both the apply and the reset command do nothing.
            if (e.EntityView.Filtres != null)
            {
                if (e.EntityView.Filtres.IsEditing)
                {
                    // Pending edits are cancelled first so that the reset does not run while the
                    // filter is still in edit mode.
                    e.EntityView.Filtres.CancelEdit();
                }
                e.EntityView.ReinitialiserFiltre();
            }
        }

        /// <summary>
        /// Imprimer la liste des fichiers
        /// </summary>
        public ViewCommand ImprimerListeFichierCommand
        {
            get { return this.GetValue(ImprimerListeFichierCommandProperty); }
        }

        private static void ImprimerListeFichierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapportTraitementsMAJModule> e)
        {
            // The command parameter is cast with "as", so any parameter that is not an
            // ExtendedDataGrid reaches the report manager as null.
            TabularReportManager tabularReportManager = new ExtendedDataGridReportManager(e.Parameter as ExtendedDataGrid, null, null);
            tabularReportManager.ShowDialog(null);
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public ConsultationRapportTraitementsMAJModule()
            : base()
        {
            // The module registers for the manager's SaveExecuted event so that it can forward
            // deletions to the service once a save has run.
            this.AddOption(UIListModuleOptions.ItemSaveMode);

            ((UIModuleManager)this.Manager).SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// On appelle l'initialisation de de module 
        /// Chargement automatique apres ouverture du Module
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();         
            // The list is loaded right after the base initialization, so the module shows data as
            // soon as it opens, without the user pressing apply.
            this.AppliquerFiltre();
        }

        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Only the Id of each entity in DeletedEntities is collected. When nothing was
            // deleted, the service still receives a call, with an empty list.
            List<Guid> listId = new List<Guid>();
            listId.AddRange(DeletedEntities.Select(fichier => fichier.Id));
            // CheckBusinessResult is given the deletion result so that its outcome is handled in
            // the same way as the load results.
            this.CheckBusinessResult(ServiceProviderHelper<IRapportTraitementsMAJService>.Instance.SupprimerListeFichiersTraitementMAJ(listId));
        }

        /// <summary>
        /// Retourne le type de message écouté par la vue.
        /// </summary>
        /// <remarks>Cette classe ne souhaite pas recevoir de message</remarks>
        protected override TypeMessageNotification TypesMessageAEcouter
        {
            // With None, this view subscribes to no notification message type.
            get { return TypeMessageNotification.None; }
        }

        /// <summary>
        /// Charge la liste des fichiers de traitement selon le filtre
        /// </summary>
        protected override void ChargerDonneesInterne()
        {
            // The wait status is cleared in the finally block, so it is turned off even when
            // filter validation or the service call throws.
            Wait.EnableWaitStatus();
            try
            {
                if (this.Filtres != null)
                {
                    // The filter's UpdatingEntity is validated before any service call; an invalid
                    // filter stops the load and leaves the current list untouched.
                    BusinessResult resultFiltreActif = FiltreFichierTraitementsMAJUIRules.EstFiltreValide(this.Filtres.UpdatingEntity);
                    if (this.CheckBusinessResult(resultFiltreActif))
                    {
                        // Récupération des fichiers
                        BusinessResult<List<FichierTraitementMaj>> result = ServiceProviderHelper<IRapportTraitementsMAJService>.Instance.ChargerListeFichiersTraitementMAJ(this.Filtres.UpdatingEntity);

                        if (this.CheckBusinessResult(result))
                        {
                            // A successful result whose Value is null keeps the entities already
                            // shown instead of clearing them.
                            if (result.Value != null)
                            {
                                this.CurrentEntities.LoadFrom(result.Value);
                            }
                        }
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Créer le filtre par défaut
        /// </summary>
        /// <returns>Le filtre par défaut.</returns>
        protected override FiltreFichierTraitementsMAJ CreerFiltreEntity()
        {
            // The initial filter values come from the UI rules rather than from this module.
            return ConsultationRapportTraitementsMAJUIRules.DonnerFiltreFichierTraitementsMAJParDefaut();
        }

        /// <summary>
        /// Obtient le code de la fenêtre.
        /// </summary>
        /// <returns>Code le la fenêtre.</returns>
        protected override string ObtenirCodeFenetre()
        {
            // This window code is what the base module receives to identify the screen.
            return CstVueCodeFenetre.ConsultationRapportTraitementsMAJ;
        }

        /// <summary>
        /// Gestion des boutons du navigateur en fonction du mode de lancement.
        /// </summary>
        public NavigatorButtons BoutonsNavigateur
        {
            get
            {
                // Customization is always present. For example, outside EstModeFAH the result is
                // Customization | Post, and in that mode it is Customization alone.
                NavigatorButtons navigatorButtons = NavigatorButtons.Customization;
                if (!Lanlavik.Compta.Common.ApplicationHelper.EstModeFAH)
                {
                    // The Post button is added only when the application is not in EstModeFAH.
                    navigatorButtons = navigatorButtons | NavigatorButtons.Post;
                }
                return navigatorButtons;
            }
        }

        #endregion
    }
}
