/*
 * Code-behind for the window that edits the application date of a computed data definition. The
 * constructor creates the module. Incoming parameters then go to Module.Initialiser on
 * PrepareParamChanged, ParamChanged calls InitialiserApresChargement, and closing the window
 * detaches the module's events.
 */
#region Usings

using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using System;
using System.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

#endregion Usings

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for DateApplicationDonneeCalculeeForm.xaml
    /// </summary>
    public partial class DateApplicationDonneeCalculeeForm
    {
        #region Methodes

        private void InitializeModule()
        {
            Module = new DateApplicationDonneeCalculeeModule();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Stored in the base InternalModule. The getter casts, so any other module type placed
        /// there makes reading Module throw InvalidCastException.
        /// </summary>
        public DateApplicationDonneeCalculeeModule Module
        {
            get { return (DateApplicationDonneeCalculeeModule)InternalModule; }
            set { InternalModule = value; }
        }

        #endregion Properties

        /// <summary>
        /// Constructeur de la fenêtre de date d'application d'une donnée calculée
        /// </summary>
        public DateApplicationDonneeCalculeeForm()
        {
            InitializeComponent();
            // The module must exist before the handlers below run, because each of them
            // dereferences Module.
            InitializeModule();
            PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(DateApplicationDonneeCalculeeForm_PrepareParamChanged);
            ParamChanged += new EventHandler<ParamChangeEventArgs>(DateApplicationDonneeCalculeeForm_ParamChanged);
            Closed += new EventHandler(DateApplicationDonneeCalculeeForm_Closed);
        }

        private void DateApplicationDonneeCalculeeForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The as-cast yields null when the parameter is of another type, and that null is
            // passed on to Initialiser.
            Module.Initialiser(e.Param as FenetreDateApplicationParams<UIParametrageDonneeDefinitionCalculeeDateApplication>);
        }

        private void DateApplicationDonneeCalculeeForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.InitialiserApresChargement();
        }

        private void DateApplicationDonneeCalculeeForm_Closed(object sender, EventArgs e)
        {
            // The module leaves the static descriptors once its window is closed.
            Module.DetacherEvenements();
        }


        /// <summary>
        /// Sets TestUiFormProxy on the module and returns a new, empty BusinessResult.
        /// </summary>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult businessResult = new BusinessResult();
            Module.TestUiFormProxy = true;
            return businessResult;
        }

    }
}
