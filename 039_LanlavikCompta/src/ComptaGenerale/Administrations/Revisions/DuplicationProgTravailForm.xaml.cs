/*
 * Hosts the programme duplication dialog. The constructor builds the view and creates its module,
 * and OuvrirDuplicationProgTravail shows the dialog modally, then returns the user's choice and
 * the module's NouveauProgrammeCreeId.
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
    /// Interaction logic for DuplicationProgTravailForm.xaml
    /// </summary>
    public partial class DuplicationProgTravailForm : UIForm
    {

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<DuplicationProgTravailModule>();
        }

        public DuplicationProgTravailModule Module
        {
            get { return (DuplicationProgTravailModule)InternalModule; }

            set { InternalModule = value; }
        }
        public DuplicationProgTravailForm()
        {
            InitializeComponent();
            InitializeModule();
        }
        public DialogResult OuvrirDuplicationProgTravail(out Guid programmeId)
        {
            var userResult = ShowDialog();

            // The id is read whatever the dialog result, so callers should check userResult before
            // relying on it.
            programmeId = Module.NouveauProgrammeCreeId;

            return userResult;
        }
    }
}
