/*
 * Shows a modal dialog for entering an activity and returns the entity its module ends up holding.
 * The constructor loads the XAML, creates a SaisieActiviteModule through UIModuleFactory into
 * InternalModule, then registers the dialog's own buttons. ShowModale passes the dossier,
 * exercice, axe and activity code to the module, blocks in ShowDialog, then reads
 * Module.CurrentEntity.
 */
using System;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>Interaction logic for SaisieActiviteForm.xaml</summary>
    public partial class SaisieActiviteForm : UIForm
    {
        #region Propriétés
        /// <summary>
        /// Typed view over InternalModule: the getter casts, so it throws InvalidCastException if
        /// InternalModule holds another module type.
        /// </summary>
        public SaisieActiviteModule Module
        {
            get
            {
                return ((SaisieActiviteModule)InternalModule);
            }
            set
            {
                InternalModule = value;
            }
        }
        #endregion

        #region Constructeurs
        /// <summary>Initializes a new instance of the <see cref="SaisieActiviteForm"/> class.</summary>
        public SaisieActiviteForm()
        {
            InitializeComponent();
            // Creates the module here so that Module is already set when ShowModale first uses it.
            this.InitializeModule();
            CreationSpecificButtons();
        }
        #endregion

        #region Méthodes privées

        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieActiviteModule>();
        }

        /// <summary>
        /// Adds three buttons in order: Custom1 as the default button, Custom2 as the cancel
        /// button, and Help, whose label comes from application resources. Help's icon is null if
        /// the IconeAide resource is not an ImageSource.
        /// </summary>
        private void CreationSpecificButtons()
        {
            // OK
            SpecificButtonDescriptions.Add(new DialogButtonDescription()
            {
                Button = DialogHostFlags.Custom1,
                IsDefault = true
            });

            // ANNULER
            SpecificButtonDescriptions.Add(new DialogButtonDescription()
            {
                Button = DialogHostFlags.Custom2,
                IsCancel = true
            });

            // AIDE
            SpecificButtonDescriptions.Add(new DialogButtonDescription()
            {
                Button = DialogHostFlags.Help,
                Content = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieActiviteForm.Aide"),
                IsCancel = false,
                IsDefault = false,
                WindowDialogResult = false,
                Icon = Lanlavik.Progiciel.Windows.Application.Current.Resources["IconeAide"] as System.Windows.Media.ImageSource
            });
        }
        #endregion

        #region Méthodes publiques
        /// <summary>
        /// Affichage de la fenêtre en modale
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="exerciceId">L'exercice</param>
        /// <param name="axeId">L'axe</param>
        /// <param name="codeActivite">Le code de l'activité</param>
        public Activite ShowModale(Guid dossierId, Guid exerciceId, Guid axeId, string codeActivite)
        {
            this.Module.InitialiserContexte(dossierId, exerciceId, axeId, codeActivite);
            ShowDialog(dossierId, DialogHostButton.OK);
            // Read after the dialog closes and returned whatever the dialog result was, so a
            // cancelled dialog still returns the module's current entity.
            return Module.CurrentEntity;
        }
        #endregion
    }
}
