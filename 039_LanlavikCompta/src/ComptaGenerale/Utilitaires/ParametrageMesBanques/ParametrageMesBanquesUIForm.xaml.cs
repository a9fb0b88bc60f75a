/*
 * WPF form code-behind: the constructor builds the XAML content, then has UIModuleFactory create a
 * ParametrageMesBanquesUIModule and stores it in InternalModule, which the Module property casts
 * back to that type.
 */
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ParametrageMesBanques.ParametrageMesBanquesUI;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.ParametrageMesBanques
{
    /// <summary>
    /// Formulaire de paramétrage des comptes Mes banques dans les dossiers
    /// </summary>
    public partial class ParametrageMesBanquesUIForm : UIForm
    {
        #region Fonctions
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<ParametrageMesBanquesUIModule>();
        }
        #endregion

        #region Constructeur
        public ParametrageMesBanquesUIForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, and Module must not be read before this call sets
            // InternalModule.
            InitializeModule();
        }
        #endregion

        #region Propriétés
        public ParametrageMesBanquesUIModule Module => (ParametrageMesBanquesUIModule)InternalModule;
        #endregion
    }
}
