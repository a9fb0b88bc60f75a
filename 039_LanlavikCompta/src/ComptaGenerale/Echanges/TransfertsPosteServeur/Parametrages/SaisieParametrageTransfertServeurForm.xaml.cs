using Lanlavik.Progiciel.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.SaisieParametrageTransfertServeur;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Logique d'interaction pour SaisieParametrageTransfertServeurForm.xaml
    /// </summary>
	public partial class SaisieParametrageTransfertServeurForm : UIForm
	{
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieParametrageTransfertServeurForm()
        {
            this.InitializeComponent();
            // The module must exist before the handler below, which reaches its manager.
            this.InitializeModule();

            // Only the servers tab control is guarded; switching tabs in the lower control
            // triggers no save check.
            this.xTabControl.SelectionChanging += xTabControl_SelectionChanging;

            // Links the sites navigator to the sites grid; the servers navigator is not linked
            // here.
            xNavigateurCopieSites.LinkedDataGrid = xGrilleListeSites;
        }

        /// <summary>
        /// [InitializeModule]
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new SaisieParametrageTransfertServeurModule();
        }

        /// <summary>
        /// [Module]
        /// </summary>
        public SaisieParametrageTransfertServeurModule Module
        {
            get { return (SaisieParametrageTransfertServeurModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        /// <summary>
        /// Gestion du changement d'onglets
        /// </summary>
        private void xTabControl_SelectionChanging(object sender, Lanlavik.Windows.Controls.SelectionChangingEventArgs e)
        {
            //Vérifications des données saisies/modifiées
            if (!Module.Manager.SaveExecutedDefault(this))
            {
                // Si la fonction retourne false on annule le changement de l'onglet
                e.Cancel = true;
            }
        }

        #endregion
    }
}
