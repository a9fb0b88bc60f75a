/*
 * Hosts the create/modify form for data definitions, and builds its module through the factory
 * before the XAML. The grid layout persists across sessions. On load, a grid state deserialized
 * from display preferences is added to the format-state context and reloaded. On save, the state
 * named xGrilleDonneeDefinition is serialized back, but only if something changed. The module also
 * receives a focus callback and a proxy test flag.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Linq;
using System.Windows.Threading;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour DonneeDefinitionCreerModifierForm.xaml
    /// </summary>
    public partial class DonneeDefinitionCreerModifierForm : UIForm
    {
        /// <summary>
        /// Initialisation du module associé à l'UIForm via le constructeur pour bénéficier du DataContext.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<DonneeDefinitionCreerModifierModule>();
        }

        /// <summary>
        /// Initialise le composant.
        /// </summary>
        public DonneeDefinitionCreerModifierForm()
        {
            // Must run before InitializeComponent and before the lines below, because they read
            // this.Module, which casts InternalModule.
            this.InitializeModule();

            this.InitializeComponent();

            this.Module.Manager.LoadFormatState += new EventHandler<FormatStateEventArgs>(Manager_LoadFormatState);
            this.Module.Manager.SaveFormatState += new EventHandler<FormatStateEventArgs>(Manager_SaveFormatState);

            this.Module.PositionnerFocusSurPremierComposant = PositionnerFocusSurPremierComposant; // methode locale

            this.xSctrlDonnee.AttachedDataGrid = this.x_localGrilleDonneeDefinition_1.xGrilleDonneeDefinition;
        }

        void Manager_SaveFormatState(object sender, FormatStateEventArgs e)
        {
            if (e.MainFormatState.HasChanged)
            {
                // The state is matched by exact ordinal name. If none matches, file is null and
                // null is what gets serialized and saved.
                var file = e.MainFormatState.FormatStates.OfType<ExtendedDataGridFormatState>().FirstOrDefault(c => string.Equals(c.Name, "xGrilleDonneeDefinition", StringComparison.Ordinal));
                PreferencesAffichage.Default.ParametrageGrille.EtatGrilleDonnee = SerialisationHelperBrameRio.SerialiserEnXml(file);
                PreferencesAffichage.Default.ParametrageGrille.Save();
            }
        }

        /// <summary>
        /// Recherche demandée depuis le filtre : le filtre est appliqué.
        /// </summary>
        private void UIForm_SearchRequested(object sender, EventArgs e)
        {
            this.Module.FiltreModule.AppliquerFiltre();
        }

        private void PositionnerFocusSurPremierComposant()
        {
            // Input priority is below data binding, render and loaded work in WPF, so focus is set
            // after pending layout instead of on a control that may not be ready.
            Dispatcher.BeginInvoke((Action)(() =>
            { this.x_localDetailsDonneeDefinition_1.xLibelle.Focus(); })
           , DispatcherPriority.Input);
        }


        void Manager_LoadFormatState(object sender, FormatStateEventArgs e)
        {
            var file = SerialisationHelperBrameRio.DeserialiserEnXml<ExtendedDataGridFormatState>(PreferencesAffichage.Default.ParametrageGrille.EtatGrilleDonnee);
            if (file != null)
            {
                // FormatStates can arrive null, so a list is created before the stored grid state
                // is added.
                if (e.MainFormatState.FormatStates == null)
                {
                    e.MainFormatState.FormatStates = new System.Collections.Generic.List<FormatStateElementBase>();
                }

                e.MainFormatState.FormatStates.Add(file);
                UIFormatStateManager.SetFormatStateContext(this, e.MainFormatState);
                // The context is set first so that the refresh, which reloads formats, applies the
                // stored grid state to the grid.
                base.FormatStateManager.RefreshFormatState(FormatStateRefreshLevel.RefreshWithReLoadFormat);
            }
        }

        #region Proxy

        /// <summary>
        /// méthode pour les tests du UIFormProxy.Open
        /// </summary>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult ret = new BusinessResult();
            // The flag is stored on the module, not on the form, so module code can read it.
            this.Module.TestUiFormProxy = true;
            return ret;
        }

        public DonneeDefinitionCreerModifierModule Module { get => (DonneeDefinitionCreerModifierModule)this.InternalModule; set => this.InternalModule = value; }

        #endregion
    }

}
