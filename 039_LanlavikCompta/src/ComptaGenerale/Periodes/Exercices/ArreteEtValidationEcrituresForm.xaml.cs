/*
 * Hosts the screen that closes journals and validates entries. It is built on ContexteFormBase and
 * opened with a ParametreVerrouillageMouvementsEtValidationEcritures context. The constructor
 * loads the XAML, then creates the module, which Module returns with its concrete type.
 * OuvrirValidationEcritures builds a default context from the module, flags it for entry
 * validation and shows the dialog through the form proxy. It then reads that same context object
 * to decide whether to request sending data to the collaborative exchange.
 */
using System.Windows;
using System.Windows.Controls;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Views;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    ///<summary>
    ///Class <see cref="ArreteEtValidationEcrituresForm"/> file
    ///</summary>
    public partial class ArreteEtValidationEcrituresForm : ContexteFormBase
    {
        #region Constructors

        /// <summary>
        /// Default contructor
        /// </summary>
        public ArreteEtValidationEcrituresForm()
            : base()

        {
            InitializeComponent();

            InitializeModule();
        }

        #endregion

        #region Methods

        private void InitializeModule()
        {
            this.InternalModule =
                UIModuleFactory.CreateModule<ArreteEtValidationEcrituresModule>();
        }

        #endregion

        #region Properties

        public new ArreteEtValidationEcrituresModule Module
        {
            get
            {
                return (ArreteEtValidationEcrituresModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }
        #endregion

        public void OuvrirValidationEcritures()
        {
            var contexte = Module.CreerContexteParDefaut();
            contexte.AppelValidationEcritures = true;
            // The context is passed as an object, not rebuilt. The module's save handler writes
            // AfficherSynchroApresValidation onto the context it received, which is why the flag
            // is checked afterwards.
            ArreteEtValidationEcrituresFormProxy.Instance.ShowDialog(contexte);
            if (contexte.AfficherSynchroApresValidation)
            {
                EchangesCollaboratifUIManager.DemanderEnvoiDonneeDepuisComptaSurCollaboratif();
            }
        }

        [UIFormProxyOpenerInitializeMethod]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
        {
            var result = new BusinessResult();
            // Sets the module flag that makes InitialiserContexte build its own context instead of
            // throwing when it receives none.
            Module.TestUiFormProxy = true;
            return result;
        }
    }
}
