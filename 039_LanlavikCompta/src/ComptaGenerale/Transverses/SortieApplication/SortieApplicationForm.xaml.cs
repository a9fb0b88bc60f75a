using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;
using System.Windows;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.SortieApplication
{
    /// <summary>
    /// Classe controleur de la fenêtre de sortie d'application
    /// </summary>
    [UIFormProxyOpenerCategory(UIFormProxyOpenerCategory.Ignored, "Exclusion de cette fenêtre dans les tests d'ouverture de fenêtres : Pas lieu de fournir un constructeur sans paramètre")]
    public partial class SortieApplicationForm : UIForm
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur de la classe
        /// </summary>
        public SortieApplicationForm(Dossier dossier)
        {
            InitializeComponent();
            // Must run before GenerationBouton, which reads SortieApplication to choose the
            // default button.
            InitialisationMessageFenetre(dossier);
            GenerationBouton();
            // The form is its own DataContext so that Message and the icon visibility can be
            // bound.
            this.DataContext = this;
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Modèle de fenêtre à afficher
        /// </summary>
        public SortieApplicationUI SortieApplication { get; set; }

        /// <summary>
        /// Permet le binding sur la propriété message de la form.
        /// </summary>
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register(nameof(Message), typeof(string), typeof(SortieApplicationForm), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Message à afficher
        /// </summary>
        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        /// <summary>
        /// Permet le binding sur la propriété d'affichage de l'icone danger de la form.
        /// </summary>
        public static readonly DependencyProperty DoitAfficherIconeDangerProperty =
            DependencyProperty.Register(nameof(DoitAfficherIconeDanger), typeof(bool), typeof(SortieApplicationForm), new PropertyMetadata(false));

        /// <summary>
        /// Permet de savoir si la fenêtre doit afficher l'icone danger
        /// </summary>
        public bool DoitAfficherIconeDanger
        {
            get { return (bool)GetValue(DoitAfficherIconeDangerProperty); }
            set { SetValue(DoitAfficherIconeDangerProperty, value); }
        }

        /// <summary>
        /// Permet de savoir si la fenêtre doit afficher l'icone danger
        /// </summary>
        [DependOn(nameof(DoitAfficherIconeDanger))]
        public Visibility VisibiliteIconeDanger
        {
            get
            {
                if (!DoitAfficherIconeDanger)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible;
            }
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Initialise les informations remontées par la fenêtre
        /// </summary>
        /// <param name="dossier">Dossier en cours</param>
        private void InitialisationMessageFenetre(Dossier dossier)
        {
            SortieApplication = SortieApplicationUIRules.ConstituerSortieApplicationUI(dossier);
            Message = SortieApplication.Message;
            DoitAfficherIconeDanger = SortieApplication.DoitAfficherIconeDanger;
        }

        /// <summary>
        /// Génère les boutons en fonction des cas
        /// </summary>
        private void GenerationBouton()
        {
            // Exactly one of Save-and-quit and Quit is the default, as chosen by
            // EstBoutonQuitterDefaut.
            SpecificButtonDescriptions.Add(new DialogButtonDescription()
            {
                Button = DialogHostFlags.OK,
                Content = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.SortieApplication.SortieApplicationForm.BtnSauverQuitter"),
                IsCancel = false,
                IsDefault = !SortieApplication.EstBoutonQuitterDefaut,
                WindowDialogResult = true,
                Icon = Progiciel.Windows.Application.Current.Resources["IconeEnregistrer"] as ImageSource
            });

            SpecificButtonDescriptions.Add(new DialogButtonDescription()
            {
                Button = DialogHostFlags.Yes,
                Content = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.SortieApplication.SortieApplicationForm.BtnQuitter"),
                IsCancel = false,
                IsDefault = SortieApplication.EstBoutonQuitterDefaut,
                WindowDialogResult = true,
                Icon = Progiciel.Windows.Application.Current.Resources["IconePorteDeSortie"] as ImageSource
            });

            // No is the cancel button, yet it still closes with a true dialog result, so callers
            // tell the choices apart by the button pressed, not by DialogResult.
            SpecificButtonDescriptions.Add(new DialogButtonDescription()
            {
                Button = DialogHostFlags.No,
                IsCancel = true,
                IsDefault = false,
                WindowDialogResult = true
            });
        }

        #endregion
    }
}
