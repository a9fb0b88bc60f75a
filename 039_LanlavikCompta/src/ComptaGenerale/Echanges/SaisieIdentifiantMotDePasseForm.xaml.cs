/*
 * Code-behind for an identifier and password entry form. Any SaisieIdentifiantMotDePasseUI that
 * arrives through ParamChanged is passed on to the module's InitialiserSaisie. When the module
 * then raises PositionnerFocus, the form puts the focus in one of its two text boxes. Control runs
 * from form to module, which prepares the entry, and back to form, which places the focus.
 */
using System;
using System.Windows;

using Lanlavik.Compta.ComptaGenerale.Echanges.SaisieIdentifiantMotDePasse;
using Lanlavik.Data;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System.Windows.Controls;


namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Interaction logic for SaisieIdentifiantMotDePasseForm.xaml
    /// </summary>
    public partial class SaisieIdentifiantMotDePasseForm : UIForm
    {
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieIdentifiantMotDePasseModule>();
        }

        public SaisieIdentifiantMotDePasseModule Module
        {
            get { return (SaisieIdentifiantMotDePasseModule)this.InternalModule; }
        }

        public SaisieIdentifiantMotDePasseForm()
        {
            InitializeComponent();
            this.InitializeModule();
            // Both subscriptions follow InitializeModule because the second goes through Module,
            // which casts the InternalModule set there.
            this.ParamChanged += new EventHandler<ParamChangeEventArgs>(SaisieIdentifiantMotDePasseForm_ParamChanged);
            this.Module.PositionnerFocus += new EventHandler<EventArgs>(Module_PositionnerFocus);
        }

        private void SaisieIdentifiantMotDePasseForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Parameters of any other type, and null, fail the `is` test and are ignored.
            if (e.Param is SaisieIdentifiantMotDePasseUI)
            {
                this.Module.InitialiserSaisie(e.Param as SaisieIdentifiantMotDePasseUI);
            }
        }

        private void Module_PositionnerFocus(object sender, EventArgs e)
        {
            // An empty or null identifier sends focus to the identifier box. Once an identifier is
            // filled in, only the password is left to type, so the password box gets focus.
            if (this.Module.CurrentItem.Identifiant.IsNullOrEmpty())
            {
                UIFocusManager.SetFocus(this.xIdentifiantExtendedTextBox);
            }
            else
            {
                UIFocusManager.SetFocus(this.xMotDePasseExtendedTextBox);
            }
        }
    }
}
