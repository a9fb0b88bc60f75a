using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Interaction logic for CreationProgTravailForm.xaml
    /// </summary>
    public partial class CreationProgTravailForm : UIForm
    {
        private void InitializeModule()
        {
            Module = UIModuleFactory.CreateModule<CreationProgTravailModule>();
        }

        public CreationProgTravailModule Module
        {
            get { return (CreationProgTravailModule)InternalModule; }

            set { InternalModule = value; }
        }
        public CreationProgTravailForm()
        {
            InitializeComponent();
            InitializeModule();
        }
        /// <summary>
        /// No initialisation happens here; the programme comes from the module's OnInitialized. The
        /// id is read even when the user cancels.
        /// </summary>
        public DialogResult OuvrirCreationProgTravail(out Guid programmeId)
        {
            var userResult = ShowDialog();
            // Gives an empty id if the perimeter lookup gave no value, because Programme is then
            // never assigned.
            programmeId = Module.CurrentEntity.Programme?.ProgTravailId ?? Guid.Empty;

            return userResult;
        }
    }
}
