/*
 * Shows a modal dialog for entering a new number for an account. ShowModal passes the original
 * number as the dialog parameter, and the ParamChanged handler hands it to the module. On OK the
 * entered number is read back from the module.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using System;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieRecodificationCompte;

    /// <summary>
    /// Logique d'interaction pour SaisieRecodificationCompte.xaml
    /// </summary>
    public partial class SaisieRecodificationCompteForm : UIForm
    {
        #region Constructeur

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieRecodificationCompteForm()
        {
            InitializeComponent();
            this.InitializeModule();
            this.ParamChanged += new EventHandler<ParamChangeEventArgs>(SaisieRecodificationCompteForm_ParamChanged);
        }
        #endregion

        #region Méthodes

        void SaisieRecodificationCompteForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Parameters of any other type are ignored, so the module never receives an original
            // number.
            if (e.Param is string)
            {
                string noCompte = (string)(e.Param);
                // SaisieDepuisPlanComptable puts the current item into edit mode before it stores
                // the original number on it.
                this.Module.SaisieDepuisPlanComptable(noCompte);
            }
        }

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieRecodificationCompteModule>();
        }

        #endregion

        /// <summary>
        /// Module
        /// </summary>
        public new SaisieRecodificationCompteModule Module
        {
            get { return (SaisieRecodificationCompteModule)base.InternalModule; }
        }

        /// <summary>
        /// Ouvrir la modale
        /// Renvoi le résultat ( Si annuler ou OK)
        /// </summary>
        /// <returns></returns>
        public string ShowModal(string noCompteOrigine)
        {
            string noCompteSaisie = null;

            // Only an OK result reads NoCompteSaisie from the module's RecodificationCompteRetour;
            // any other result returns null.
            if (base.ShowDialog(noCompteOrigine) == DialogResult.OK)
            {
                noCompteSaisie = this.Module.RecodificationCompteRetour.NoCompteSaisie;
            }

            return noCompteSaisie;
        }
    }
}
