/*
 * Code-behind for a modal dialog that edits a movement's EcheanceMouvementUI rows through a
 * SaisieEcheanceMouvementModule. The incoming ParamEcheanceMouvement initialises the module and
 * decides whether to load the given rows or append a new one. A completed save runs the Ok
 * command, and ShowModal then copies the module's items back into the parameter.
 */
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    ///<summary>
    /// SaisieEcheanceMouvementForm
    ///</summary>
    public partial class SaisieEcheanceMouvementForm
    {
        /// <summary>
        /// UIFormProxyOpenerTest sets this flag so the form opens with an empty parameter instead
        /// of the one it was given.
        /// </summary>
        private bool _testUiFormProxy;

        public override bool IsScrollableDefault
        {
            get { return false; }
        }

        private void InitializeModule()
        {
            // The factory creates the module, and the Module property exposes it with its concrete
            // type.
            InternalModule = UIModuleFactory.CreateModule<SaisieEcheanceMouvementModule>();
        }

        public new SaisieEcheanceMouvementModule Module
        {
            get { return (SaisieEcheanceMouvementModule)InternalModule; }
            set { InternalModule = value; }
        }

        public SaisieEcheanceMouvementForm()
        {
            InitializeComponent();
            InitializeModule();

            PrepareParamChanged += new System.EventHandler<ParamChangeEventArgs>(SaisieEcheanceMouvementForm_PrepareParamChanged);
            ParamChanged += new System.EventHandler<ParamChangeEventArgs>(SaisieEcheanceMouvementForm_ParamChanged);
            this.Module.Manager.AfterSaveExecuted += new System.EventHandler<ExecutedEventArgs>(Manager_AfterSaveExecuted);
        }

        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            UICommands.Ok.Execute(null, this);
        }

        private void SaisieEcheanceMouvementForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {            
            Module.PasserEnCreationSuiteOuverture();          
        }

        /// <summary>
        /// A non-empty list is loaded for editing, and an empty list runs the manager's append
        /// command instead. Totals are initialised only after the rows are in place.
        /// </summary>
        private void SaisieEcheanceMouvementForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            ParamEcheanceMouvement param = e.Param as ParamEcheanceMouvement;

            if (_testUiFormProxy)
            {
                param = new ParamEcheanceMouvement {ListeEcheanceMvtUI = new System.Collections.Generic.List<EcheanceMouvementUI>()};
            }

            if (param != null)
            {
                Module.Initialiser(param);
                if (param.ListeEcheanceMvtUI.Count > 0)
                {
                    Module.Manager.LoadExecutedDefault(this);
                }
                else
                {
                    Module.Manager.AppendExecutedDefault(this);
                }
                Module.InitialiserDataTotal();
            }
        }

        public DialogResult ShowModal(ParamEcheanceMouvement param)
        {
            DialogResult res = ShowDialog(param);
            // Only an OK result writes back, so any other result leaves the parameter's list
            // reference untouched.
            if (res == DialogResult.OK)
            {
                param.ListeEcheanceMvtUI = (System.Collections.Generic.List<EcheanceMouvementUI>)Module.UpdatingEntity.CurrentItems;
            }

            return res;
        }

        /// <summary>
        /// Test entry point that flags the form so PrepareParamChanged swaps in a parameter with an
        /// empty list.
        /// </summary>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult bResult = new BusinessResult();
            _testUiFormProxy = true;
            return bResult;
        }
    }
}
