/*
 * Code-behind for the period administration form. The constructor builds the XAML controls and
 * creates the form's module. It then gives the four millesime start and end editors (grid column
 * and textbox) the same length and minimum spin limits from GeneralesRules, and subscribes to the
 * parameter events. PrepareParamChanged hands the incoming parameter to the module's Initialiser,
 * and ParamChanged calls InitialiserApresChargement. Module is a typed view over the base
 * InternalModule.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Représente la form d'administration des périodes
    /// </summary>
    public partial class AdministrerPeriodeForm : UIForm
    {
        #region CONSTRUCTEURS
        /// <summary>
        /// Constructeur implicite
        /// </summary>
        public AdministrerPeriodeForm()
        {
            // InitializeComponent must run first because the xCol and xTbx controls used below
            // only exist after it. InitializeModule must come before the subscriptions so that
            // Module is set whenever a handler runs.
            InitializeComponent();
            InitializeModule();
            // MaxLength takes an int, hence the cast. The column and the textbox get identical
            // limits so that grid and detail editing accept the same years.
            this.xColDateDebutMillesime.MaxLength = (int)GeneralesRules.MillesimeAnneeCaractereMax;
            this.xColDateDebutMillesime.SpinButtonsMinValue = GeneralesRules.MillesimeAnneeMin;
            this.xTbxDateDebutMillesime.MaxLength = (int)GeneralesRules.MillesimeAnneeCaractereMax;
            this.xTbxDateDebutMillesime.SpinButtonsMinValue = GeneralesRules.MillesimeAnneeMin;
            this.xColDateFinMillesime.MaxLength = (int)GeneralesRules.MillesimeAnneeCaractereMax;
            this.xColDateFinMillesime.SpinButtonsMinValue = GeneralesRules.MillesimeAnneeMin;
            this.xTbxDateFinMillesime.MaxLength = (int)GeneralesRules.MillesimeAnneeCaractereMax;
            this.xTbxDateFinMillesime.SpinButtonsMinValue = GeneralesRules.MillesimeAnneeMin;
            this.PrepareParamChanged += AdministrerPeriodeForm_PrepareParamChanged;
            this.ParamChanged += AdministrerPeriodeForm_ParamChanged;
        }
        #endregion

        #region MODULE
        /// <summary>
        /// Crée le module de la form
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new AdministrerPeriodeModule();
        }

        /// <summary>
        /// Module associé à la form
        /// </summary>
        public AdministrerPeriodeModule Module
        {
            get
            {
                // A direct cast throws if InternalModule holds a module of another type.
                return (AdministrerPeriodeModule)base.InternalModule;
            }
            set
            {
                base.InternalModule = (IUIModule)value;
            }
        }
        #endregion

        #region EVENEMENTS
        private void AdministrerPeriodeForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            this.Module.InitialiserApresChargement();
        }

        /// <summary>
        /// Passe les paramétres dans le sous module
        /// </summary>
        /// <param name="sender" />
        /// <param name="e" />
        private void AdministrerPeriodeForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // With `as`, a parameter of any other type reaches Initialiser as null rather than
            // throwing.
            this.Module.Initialiser(e.Param as ParamAdministrerPeriodeBrancheForm);
        }

        /// <summary>
        /// Test d'ouverture Smartclient par proxy
        /// </summary>
        /// <returns >Lanlavik.Data.BusinessResult</returns>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult retour = new BusinessResult();

            // Only sets the flag on the module; the returned BusinessResult is a fresh instance
            // with nothing added.
            this.Module.TestUiFormProxy = true;
            return retour;
        }
        #endregion
    }
}
