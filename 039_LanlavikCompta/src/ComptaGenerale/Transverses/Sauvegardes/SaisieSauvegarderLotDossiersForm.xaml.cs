using Lanlavik.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes
{
    /// <summary>
    /// Saisie permettant de récupérer le chemin du fichier d'appartenance des dossiers à sauvegarder ainsi que du répertoire de sauvegarde
    /// </summary>
    public partial class SaisieSauvegarderLotDossiersForm : UIForm
    {
        /// <summary>
        /// Module casts InternalModule, so the module must be created here, after
        /// InitializeComponent, before Module is used.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieSauvegarderLotDossiersModule>();
        }

        public SaisieSauvegarderLotDossiersModule Module
        {
            get { return (SaisieSauvegarderLotDossiersModule)this.InternalModule; }
        }

        public SaisieSauvegarderLotDossiersForm()
        {
            InitializeComponent();
            InitializeModule();
        }                
    }
}
