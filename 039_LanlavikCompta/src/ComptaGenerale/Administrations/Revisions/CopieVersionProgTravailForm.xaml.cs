/*
 * Hosts the dialog that copies a work-programme version. The constructor builds the view and
 * creates its module. OuvrirCopieVersion then hands the caller's context to the module, shows the
 * dialog modally, and returns the user's choice together with the id of the version the module
 * created on save.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Interaction logic for CopieVersionProgTravailForm.xaml
    /// </summary>
    public partial class CopieVersionProgTravailForm : UIForm
    {
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<CopieVersionProgTravailModule>();
        }

        public CopieVersionProgTravailModule Module
        {
            get { return (CopieVersionProgTravailModule)InternalModule; }

            set { InternalModule = value; }
        }
        public CopieVersionProgTravailForm()
        {
            InitializeComponent();
            InitializeModule();
        }
        public DialogResult OuvrirCopieVersion(ContexteCopieVersionProgTravailUI contexte, out Guid versionId)
        {
            Module.InitialiserContexte(contexte);
            var userResult = ShowDialog();

            // The id is read whatever the dialog result. It stays Guid.Empty unless the module's
            // copy service call succeeded, so callers decide from userResult.
            versionId = Module.NouvelleVersionCreeeId;

            return userResult;
        }
    }
}
