using System;
using System.Reflection;
using System.Windows.Controls;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Logique d'interaction pour ReportDossierTravailForm.xaml
    /// </summary>
    public partial class ReportDossierTravailForm : UIForm
    {
        /// <summary>
        /// Creates the module that holds this form's logic; the Module property casts
        /// InternalModule, so this must run before any code reads Module.
        /// </summary>
        private void InitializeModule()
        {
            Module = new ReportDossierTravailModule();
        }

        /// <summary>
        /// Accesseur en lecture / écriture du module du formulaire.
        /// </summary>
        public ReportDossierTravailModule Module
        {
            // Direct cast: if InternalModule holds another module type this throws an
            // InvalidCastException, and if it is null the getter returns null.
            get { return (ReportDossierTravailModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// Constructeur de ReportDossierTravailForm.
        /// </summary>
        public ReportDossierTravailForm()
        {
            // XAML controls are built first so the module is attached to a form whose lookup
            // control already exists.
            InitializeComponent();
            InitializeModule();
        }

        /// <summary>
        /// Affiche le formulaire en mode modal en passant des paramètres pour le report.
        /// </summary>        
        public DialogResult ShowDialogAvecPassageDeParametre(bool estInterditAjoutDocument, bool estInterditAjoutFeuille, bool estAutoriseAuReportTousCommentaire, Guid periodeDedestination)
        {
            // The context has to be initialised before ShowDialog because the modal call blocks
            // until the dialog closes; periodeDedestination is passed as given, with no check
            // against Guid.Empty here.
            Module.InitialiserContexte(estInterditAjoutDocument, estInterditAjoutFeuille, estAutoriseAuReportTousCommentaire, periodeDedestination);
            return ShowDialog();
        }
    }
}
