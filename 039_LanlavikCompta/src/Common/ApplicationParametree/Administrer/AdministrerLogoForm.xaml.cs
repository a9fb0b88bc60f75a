/*
 * Hosts the logo administration screen. The constructor builds the UI, creates an
 * AdministrerLogoModule, forwards each parameter change to the module's Initialiser, and watches
 * the module manager's commands so that appending a row moves focus to the name box. A
 * proxy-opener test method flags the module so that it can start without a parameter.
 */
using System;
using System.Linq.Expressions;
using System.Windows;

using Lanlavik.Windows.Data;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;
 using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Formulaire de l'interface utilisateur "AdministrerLogoForm".
	/// </summary>
	/// <seealso cref="UIForm"/>
	public partial class AdministrerLogoForm : UIForm
	{

		/// <summary>
		/// Initialise cette instance de formulaire.
		/// </summary>
		private void InitializeModule()
		{

			this.Module = new AdministrerLogoModule();
		}

        /// <summary>
        /// Obtient le module de formulaire associé à ce formulaire.
        /// </summary>
        /// <value>
        /// Le module d'interface utilisateur associé à ce formulaire.
        /// </value>
        public AdministrerLogoModule Module
        {
            get { return (AdministrerLogoModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

		public AdministrerLogoForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            this.PrepareParamChanged += this.AdministrerLogoForm_PrepareParamChanged;

			// This needs InitializeModule to have run first, because Module is read through
			// InternalModule and has no manager to subscribe to until then.
			this.Module.Manager.PreviewCommandExecuted += this.Manager_PreviewCommandExecuted;
        }

		private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
		{
			if (e.Command.Equals(UIModuleManager.AppendCommand))
			{
				// Focus is queued at Loaded priority rather than set at once, so it happens after
				// the append command has been handled and the new row's controls exist.
				Dispatcher.BeginInvoke(
					new System.Action(() => this.xTbxNom.Focus()),
					System.Windows.Threading.DispatcherPriority.Loaded);
			}
		}

		private void AdministrerLogoForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
			// The `as` cast yields null for any other parameter type, and Initialiser then throws
			// unless TestUiFormProxy has been set.
			this.Module.Initialiser(e.Param as ParamAdministrerLogoForm);

        }

        [UIFormProxyOpenerInitializeMethod()]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult retourResult = new BusinessResult();
            this.Module.TestUiFormProxy = true;
            return retourResult;
        }
    }
}
