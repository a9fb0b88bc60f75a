/*
 * Hosts the dialog for address-book export options. The constructor builds the module, subscribes
 * to its focus request and puts focus on the file-name field. ShowModale seeds the path, shows the
 * dialog modally with OK and Cancel, and then returns the module's current entity.
 */
#region Imports
using System;
using System.Windows;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses.SaisieExportCarnetAdresses;
using Lanlavik.CFGIP.General.Rules.Parametres.CarnetAdresses;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Microsoft.Win32;


#endregion

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    public partial class SaisieExportCarnetAdressesForm : Lanlavik.Progiciel.Windows.UIForm
    {
		#region Actions declaration

   		public new SaisieExportCarnetAdressesModule Module
		{
			get { return (SaisieExportCarnetAdressesModule)base.InternalModule; }
			set { base.InternalModule = value; }
		}

		private void InitializeModule()
		{
			Module=new SaisieExportCarnetAdressesModule();
		}

		#endregion

        public SaisieExportCarnetAdressesForm()
        {
            InitializeComponent();
            InitializeModule();
            // The module has no access to the form's controls, so it raises this event to send
            // focus back to the file-name field after an overwrite is refused.
            this.Module.FocusSurFichier += new EventHandler<EventArgs>(Module_FocusSurFichier);
            UIFocusManager.SetFocus(x_NomFichierExport);
        }

        private void Module_FocusSurFichier(object sender, EventArgs e)
        {
            UIFocusManager.SetFocus(this.x_NomFichierExport);
        }

        public DialogResult ShowModale(out ExportCarnetAdresses choixOptionsExport, string cheminDefaut = "")
        {
            Module.CurrentItem.FichierExport = cheminDefaut;

            DialogResult dr = base.ShowDialog(DialogHostButton.OKCancel);
            // The entity comes back after Cancel as well, so callers must check the returned
            // DialogResult before using it.
            choixOptionsExport = this.Module.CurrentEntity;

            return dr;
        }
	}
}
