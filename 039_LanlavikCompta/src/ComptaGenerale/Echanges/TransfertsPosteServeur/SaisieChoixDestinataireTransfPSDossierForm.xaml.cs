/*
 * Modal WPF dialog for choosing where a folder transfer goes. The constructor loads the XAML and
 * attaches a new editing module. ShowModal shows the dialog with OK and Cancel buttons and, on OK,
 * copies the module's three choices into the caller's object.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    /// Interaction logic for SaisieChoixDestinataireTransfPSDossierForm.xaml
    /// </summary>
    public partial class SaisieChoixDestinataireTransfPSDossierForm : UIForm
    {
        private void InitializeModule()
        {
            Module = new SaisieChoixDestinataireTransfPSDossierModule();
        }

        public SaisieChoixDestinataireTransfPSDossierModule Module
        {
            // The cast assumes InternalModule holds this module type, which InitializeModule sets
            // in the constructor.
            get { return (SaisieChoixDestinataireTransfPSDossierModule)InternalModule; }
            set
            {
                InternalModule = value;
            }
        }

        #region Constructeur

        //--$

        public SaisieChoixDestinataireTransfPSDossierForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the module is attached once the visual tree
            // exists.
            InitializeModule();
        }

        //$--

        #endregion Constructeur

        #region Méthodes

        public DialogResult ShowModal(ChoixDestinataireTransfPSDossierUI choixDestinataire)
        {
            // On Cancel the caller's object is left untouched; any other dialog result is also
            // reported as Cancel.
            if (ShowDialog(Lanlavik.Windows.Host.DialogHostButton.OK | Lanlavik.Windows.Host.DialogHostButton.Cancel) == DialogResult.OK)
            {
                choixDestinataire.DestinataireColla = Module.DestinataireColla;
                choixDestinataire.DestinataireSite = Module.DestinataireSite;
                choixDestinataire.TypeDestinataire = Module.TypeDestinataire;
                return DialogResult.OK;
            }
            return DialogResult.Cancel;
        }

        #endregion Méthodes
    }
}
