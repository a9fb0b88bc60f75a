using System;
using System.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Logique d'interaction pour ReglementFournisseurForm.xaml
    /// </summary>
    public partial class ReglementFournisseurForm : COSaisieAvecFiltreFormBase
    {
        #region Champs

        /// <summary>
        /// Regroupement par compte de tiers
        /// </summary>
        private static readonly PropertyGroupDescription _regroupementCompteTiers = new PropertyGroupDescription( "LibelleRegroupementCompteTiers" );

        /// <summary>
        /// Regroupement par compte de règlement
        /// </summary>
        private static readonly PropertyGroupDescription _regroupementCompteReglement = new PropertyGroupDescription( "LibelleRegroupementCompteReglement" );

        #endregion

        #region Module

        /// <summary>
        /// Initialise le module UI
        /// </summary>
        private void InitializeModule()
        {
            // The module is created before anything reads Module, because the Module property only
            // casts InternalModule and yields null until this has run.
            base.InternalModule = (IUIModule)UIModuleFactory.CreateModule<ReglementFournisseurModule>();
        }

        /// <summary>
        /// Le module UI
        /// </summary>
        public ReglementFournisseurModule Module
        {
            get
            {
                return (ReglementFournisseurModule)base.InternalModule;
            }
        }

        /// <summary>
        /// Le module de saisie avec filtre
        /// </summary>
        protected override ICOSaisieAvecFiltreModule COSaisieAvecFiltreModule
        {
            get
            {
                return this.Module;
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public ReglementFournisseurForm()
        {
            InitializeComponent ();
            this.InitializeModule ();
            this.BaseInitialize ();
            // The generated controls exist only after InitializeComponent, so the navigator is
            // linked to the grid after that call.
            this.xNavigator.LinkedDataGrid = this.xConsultationUserControl.xReglementsTiersDataGrid;
            this.xConsultationUserControl.OnDemandeAfficherGrandLivreEvent += new EventHandler<EventArgs>( this.xConsultationUserControl_OnDemandeAfficherGrandLivreEvent );
            // Groupings are applied when the module raises this event, not at construction.
            this.Module.InitialiserRegroupements += new EventHandler<ModeRegroupementEventArgs>( this.Module_InitialiserRegroupements );
        }

        /// <summary>
        /// Evénement suite à une demande d'affichage du Grand Livre
        /// </summary>
        /// <param name="sender">expéditeur</param>
        /// <param name="e">informations sur l'évènement</param>
        private void xConsultationUserControl_OnDemandeAfficherGrandLivreEvent( object sender, EventArgs e )
        {
            // Checking CanExecute first means a ledger request from the grid is silently ignored
            // whenever the command is disabled.
            if ( this.Module.AfficherGrandLivreCommand.CanExecute( null ) )
            {
                this.Module.AfficherGrandLivreCommand.Execute( null );
            }
        }

        /// <summary>
        /// Evénement suite à une demande d'initialisation des regroupements par le module
        /// </summary>
        /// <param name="sender">expéditeur</param>
        /// <param name="e">informations sur l'évènement</param>
        private void Module_InitialiserRegroupements( object sender, ModeRegroupementEventArgs e )
        {
            // The grid or its items may not be ready yet, and then the request is dropped.
            var dataGrid = this.xConsultationUserControl.xReglementsTiersDataGrid;
            if ( dataGrid != null && dataGrid.Items != null )
            {
                PropertyGroupDescription groupDescription = null;
                // Any mode other than these two leaves the description null, which means no
                // grouping.
                switch ( e.ModeRegroupement )
                {
                    case ModeRegroupementTiers.CompteTiers:
                    {
                        // The static descriptions are shared by every instance, so Contains can
                        // match them by reference in any open window.
                        groupDescription = _regroupementCompteTiers;
                    }
                    break;
                    case ModeRegroupementTiers.CompteReglement:
                    {
                        groupDescription = _regroupementCompteReglement;
                    }
                    break;
                }

                //'Si aucun regroupement d'activé et que le mode de regroupement n'est pas déjà activé'
                //'Ou que le mode de regroupement n'est pas le bon'
                if ( ( dataGrid.Items.GroupDescriptions.Count > 0 && groupDescription is null )
                     || !dataGrid.Items.GroupDescriptions.Contains( groupDescription ) )
                {
                    //'On désactive les regroupements'
                    dataGrid.Items.GroupDescriptions.Clear();
                }

                // The grid ends with at most one grouping. If the requested mode is already the
                // only grouping, it is left untouched rather than cleared and re-added.
                if ( groupDescription != null
                     && !dataGrid.Items.GroupDescriptions.Contains( groupDescription ) )
                {
                    dataGrid.Items.GroupDescriptions.Add( groupDescription );
                }
            }
        }

        #endregion
    }
}
