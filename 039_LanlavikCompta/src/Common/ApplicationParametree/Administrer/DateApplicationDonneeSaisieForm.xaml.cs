using System.Windows;
using System.Windows.Controls;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour DateApplicationDonneeSaisieForm.xaml
    /// </summary>
    public partial class DateApplicationDonneeSaisieForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Proprietes

        /// <summary>
        /// Module de gestion des date applicatio
        /// </summary>
        public DateApplicationDonneeSaisieModule Module
        {
            // The cast throws if InternalModule was set to a module of another type; the
            // constructor always assigns a DateApplicationDonneeSaisieModule.
            get { return (DateApplicationDonneeSaisieModule)InternalModule; }
            set { InternalModule = value; }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public DateApplicationDonneeSaisieForm()
        {
            InitializeComponent();
            InitializeModule();
            // Both handlers are attached only after InitializeModule, so any parameter change
            // already finds a module to pass to.
            PrepareParamChanged += DateApplicationDonneeSaisieForm_PrepareParamChanged;
            ParamChanged += DateApplicationDonneeSaisieForm_ParamChanged;
            Closed += DateApplicationDonneeSaisieForm_Closed;
        }

        #endregion

        #region Methodes

        /// <summary>
        /// Initialiser le module
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new DateApplicationDonneeSaisieModule();
        }

        /// <summary>
        /// Préparer le chargement des paramètres de la fenêtre
        /// </summary>
        /// <param name="sender">L'objet</param>
        /// <param name="e">Les arguments de l'évènement</param>
        void DateApplicationDonneeSaisieForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The "as" cast yields null when the parameter is not a FenetreDateApplicationParams
            // of this item type, so Initialiser then receives null instead of the cast throwing.
            this.Module.Initialiser(e.Param as FenetreDateApplicationParams<UIParametrageDonneeDefinitionSaisieDateApplication>);
        }

        /// <summary>
        /// L'action a effectuer une fois que les paramètres entrants de la fenêtre ont été chargés
        /// </summary>
        /// <param name="sender">L'objet</param>
        /// <param name="e">Les arguments de l'évènement</param>
        void DateApplicationDonneeSaisieForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Runs in the ParamChanged handler, after PrepareParamChanged has passed the
            // parameters to Initialiser.
            this.Module.InitialiserApresChargement();
        }

        /// <summary>
        /// A la fermeture de la fenêtre, le module se détache des descripteurs statiques.
        /// </summary>
        /// <param name="sender">L'objet</param>
        /// <param name="e">Les arguments de l'évènement</param>
        void DateApplicationDonneeSaisieForm_Closed(object sender, System.EventArgs e)
        {
            this.Module.DetacherEvenements();
        }

        /// <summary>
        /// Intialise l'ouverture du contexte lors d'un test
        /// </summary>
        /// <returns>Le résultat</returns>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            // The result is returned empty, with nothing added to it.
            BusinessResult objBusinessResult = new BusinessResult();
            // The flag is set on the module created in the constructor, so it must be set before
            // parameters arrive to affect their handling.
            this.Module.TestUiFormProxy = true;
            return objBusinessResult;
        }

        #endregion
    }
}
