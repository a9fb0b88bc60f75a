/*
 * Backs a list form for delivery reports: the constructor builds the controls, creates the module
 * through the factory, hands the module a way to run actions on the form's dispatcher, and then
 * starts the asynchronous load of the current items. It also subscribes to the Initialize event of
 * two packager lookups so each opens in its own mode.
 */
using System;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class ListeRapportLivraisonForm : UIForm
    {
        private void InitializeModule()
        {
            // The factory result is stored through the Module setter, so it lives in
            // base.InternalModule.
            this.Module = (ListeRapportLivraisonModule)UIModuleFactory.CreateModule<ListeRapportLivraisonModule>();
        }

        #region Constructeurs

        public ListeRapportLivraisonForm()
            : base()
        {
            this.InitializeComponent();
            this.InitializeModule();

            // Set before the async load starts, so any action the module passes to
            // DispatchedAction during that load is queued on this form's dispatcher.
            Module.DispatchedAction = DispatchedAction;
            Module.LancerRenseignerCurrentItemsAsync();
            // The lookup controls exist only after InitializeComponent has run. Both lookups use
            // ParamLookupPackager, and their handlers differ only in EstAfficherProprietaire.
            PackagerLookupModule.LookupEvents[xLookupPackager].Initialize += xLookupPackager_Initialize;
            PackagerLookupModule.LookupEvents[xLookupProprietaire].Initialize += xLookupProprietaire_Initialize;
        }

        private void xLookupPackager_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<ParamLookupPackager> e )
        {
            e.Params.EstAfficherProprietaire = false;
        }
        private void xLookupProprietaire_Initialize(object sender, Lanlavik.Windows.Lookups.InitializeLookupModuleEventArgs<ParamLookupPackager> e )
        {
            e.Params.EstAfficherProprietaire = true;
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Module
        /// </summary>
        public ListeRapportLivraisonModule Module
        {
            get { return (ListeRapportLivraisonModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }

        #endregion

        #region Méthodes

        private void DispatchedAction(Action action)
        {
            // BeginInvoke queues the action and returns without waiting for it to run.
            this.Dispatcher.BeginInvoke(action);
        }
        #endregion
    }
}
