using System.Linq.Expressions;
using System.Windows;

using Lanlavik.Windows.Data;
using Lanlavik;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Host;
 using Lanlavik.Windows.Controls;
 using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Formulaire de l'interface utilisateur "AdministrerMenuForm".
	/// </summary>
	/// <seealso cref="UIForm"/>
	public partial class AdministrerMenuForm : UIForm
	{

		/// <summary>
		/// Initialise cette instance de formulaire.
		/// </summary>
		private void InitializeModule()
		{

			this.Module = new AdministrerMenuModule();
		}

        /// <summary>
        /// Obtient le module de formulaire associé à ce formulaire.
        /// </summary>
        /// <value>
        /// Le module d'interface utilisateur associé à ce formulaire.
        /// </value>
        public AdministrerMenuModule Module
        {
            get { return (AdministrerMenuModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

		public AdministrerMenuForm()
		{
			this.InitializeComponent();
			this.InitializeModule();
			this.PrepareParamChanged += this.AdministrerMenuForm_PrepareParamChanged;
		}

		private void AdministrerMenuForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
		{
			var param = e.Param as ParamAdministrerMenuForm;
			// A null or wrong-typed parameter is ignored here, so the module stays uninitialised
			// instead of throwing.
			if (param != null)
			{
				this.Module.Initialiser(param);
			}
		}
	}
}
