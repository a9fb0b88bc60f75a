/*
 * Form for entering a bank-statement provider's settings, backed by
 * SaisieParamFournisseurReleveBancaireModule. The constructor builds the controls, then creates
 * the module, then subscribes to ParamChanged. When a ParamFournisseurReleveBancaire parameter
 * arrives, the module sets the window title, field visibility and default folders, and starts
 * editing.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaire;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Logique d'interaction pour SaisieParamFournisseurReleveBancaireForm.xaml
    /// </summary>
    public partial class SaisieParamFournisseurReleveBancaireForm : UIForm
    {
        /// <summary>
        /// Initialisation du module du formulaire.
        /// </summary>
        private void InitializeModule()
        {
            // The module is created through the UI module factory and stored in InternalModule,
            // which the Module property casts back.
            this.InternalModule = Windows.Data.UIModuleFactory.CreateModule<SaisieParamFournisseurReleveBancaireModule>();
        }

        /// <summary>
        /// Module du formulaire.
        /// </summary>
        public SaisieParamFournisseurReleveBancaireModule Module
        {
            get
            {
                return (SaisieParamFournisseurReleveBancaireModule)this.InternalModule;
            }
        }

        public SaisieParamFournisseurReleveBancaireForm()
        {
            this.InitializeComponent();
            // The module must exist before ParamChanged is subscribed, because the handler calls
            // Module.
            this.InitializeModule();
            this.ParamChanged += SaisieParamFournisseurReleveBancaireForm_ParamChanged;
        }

        private void SaisieParamFournisseurReleveBancaireForm_ParamChanged(object sender, Windows.ParamChangeEventArgs e)
        {
            // Parameters of any other type are ignored.
            if(e.Param is ParamFournisseurReleveBancaire)
                Module.ValoriserParametre(e.Param as ParamFournisseurReleveBancaire);
        }
    }
}
