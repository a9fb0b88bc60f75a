/*
 * Dialog that hosts the movement split module. The constructor creates the module through the
 * module factory and listens for the parameter passed when the form is prepared. ShowModal returns
 * the split master entity only when the dialog closes with OK.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieMvtRepartition;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieMvtRepartitionForm : UIForm
    {
        #region Methods

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieMvtRepartitionModule>();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Get or sets the SaisieMvtRepartitionModule.
        /// </summary>
        public SaisieMvtRepartitionModule Module
        {
            get
            {
                return (SaisieMvtRepartitionModule)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the SaisieMvtRepartitionForm class.
        /// </summary>
        public SaisieMvtRepartitionForm()
        {
            InitializeComponent();
            InitializeModule();
            // The handler is attached only after the module exists, since it calls Initialiser on
            // it.
            PrepareParamChanged += SaisieMvtRepartitionForm_PrepareParamChanged;
        }

        private void SaisieMvtRepartitionForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A null parameter or one of any other type is ignored, and the module is then not
            // initialised with a split parameter.
            var param = e.Param as ParamMvtRepartition;
            if (param != null)
            {
                this.Module.Initialiser(param);
            }
        }

        public MvtRepartitionMaitre ShowModal(ParamMvtRepartition param)
        {
            // Any result other than OK yields null, so null means no split entity is handed back.
            if (ShowDialog(param) != DialogResult.OK)
            {
                return null;
            }
            else
            {
                // On OK the entity edited in the module is returned as it stands in the module.
                return this.Module.CurrentEntity;
            }            
        }
        #endregion

        public override bool IsScrollableDefault
        {
            get
            {
                return false;
            }
        }
    }
}
