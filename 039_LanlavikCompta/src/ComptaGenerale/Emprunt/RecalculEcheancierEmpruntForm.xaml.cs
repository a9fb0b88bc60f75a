using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.RecalculEcheancierEmprunt;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Logique d'interaction pour RecalculEcheancierEmpruntForm.xaml
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "inherited")]
    public partial class RecalculEcheancierEmpruntForm : Lanlavik.Progiciel.Windows.UIForm
    {        
        #region Champs et propriétés

        #endregion

        /// <summary>
        /// Méthode d'initialisation
        /// Cette méthode est appelée à la création de la vue pour construire le module de données de la vue
        /// </summary>
        private void InitializeModule()
        {
            // Build the module as soon as the view is created, so that Module is available before
            // ShowModal runs. The NotNotifyEditing option is passed to the base module unchanged.
            Module = new RecalculEcheancierEmpruntModule(UIModuleBaseOptions.NotNotifyEditing);

        }

        /// <summary>
        /// Module de données attaché à la vue
        /// </summary>
        new public RecalculEcheancierEmpruntModule Module
        {
            // The base module is exposed with this form's concrete type. If InternalModule holds
            // any other module type, the cast throws InvalidCastException; a null base module
            // comes back as null.
            get { return (RecalculEcheancierEmpruntModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }
        #region Constructeur


        #region Constructeur
        public RecalculEcheancierEmpruntForm()
            : base()
        {
            InitializeComponent();
            // Called after InitializeComponent, so the module is attached once the XAML controls
            // exist.
            InitializeModule();

            this.Closing += new CancelEventHandler(RecalculEcheancierEmpruntForm_Closing);
        }

        void RecalculEcheancierEmpruntForm_Closing(object sender, CancelEventArgs e)
        {
            // When the result is Ok, Cancel is forced back to false, so closing goes ahead even if
            // an earlier Closing handler set it. Any other result leaves Cancel as it was.
            if (this.DialogResult == DialogResult.OK)
            {
                e.Cancel = false;
            }
        }


        #endregion

        /// <summary>
        /// Affichage de la forme en fenêtre modale
        /// </summary>
        new public DialogResult ShowModal(RecalculEcheancierSaisieVisuel recalculEcheancier)
        {
            // Récupération de l'entité choisie dans l'historique
            this.Module.CurrentEntity = recalculEcheancier;
            // The edit starts before the dialog opens, so changes the user makes to the entity
            // happen inside the module's edit session.
            this.Module.BeginEdit();
            DialogResult result = this.ShowDialog(DialogHostButton.OKCancel);
            recalculEcheancier = this.Module.CurrentEntity;
            return result;
        }

        #endregion
    }
}
