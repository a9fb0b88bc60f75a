using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Fenêtre d'administration des périodes avec application d'un nuple : liste des périodes datées
    /// d'un jeu de valeurs, renvoyées à l'écran appelant à la validation.
    /// </summary>
    public partial class AdministrerPeriodeNupleForm : UIForm
    {
        #region CONSTRUCTEURS
        /// <summary>
        /// Constructeur implicite
        /// </summary>
        public AdministrerPeriodeNupleForm()
        {
            InitializeComponent();
            InitializeModule();
            // Le paramètre d'ouverture est remis au module avant le chargement de la fenêtre.
            this.PrepareParamChanged += AdministrerPeriodeNupleForm_PrepareParamChanged;
        }
        #endregion

        #region MODULE
        /// <summary>
        /// Crée le module de la form
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new AdministrerPeriodeNupleModule();
        }

        /// <summary>
        /// Module associé à la form
        /// </summary>
        public AdministrerPeriodeNupleModule Module
        {
            get { return (AdministrerPeriodeNupleModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }
        #endregion

        #region EVENEMENTS
        /// <summary>
        /// Passe les paramètres (périodes et méthodes de retour) au module
        /// </summary>
        private void AdministrerPeriodeNupleForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            this.Module.Initialiser(e.Param as ParamAdministrerPeriodeNupleForm);
            // En consultation, les dates des périodes ne se modifient pas.
            xListePeriode.IsReadOnly = this.Module.EstModeConsultation;
        }

        /// <summary>
        /// Test d'ouverture Smartclient par proxy
        /// </summary>
        /// <returns>Lanlavik.Data.BusinessResult</returns>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            this.Module.TestUiFormProxy = true;
            return new BusinessResult();
        }
        #endregion
    }
}
