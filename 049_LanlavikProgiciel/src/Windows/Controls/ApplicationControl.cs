using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Progiciel.Windows.Controls
{
    /// <summary>
    /// Contrôle principal de l'application, hébergé par la fenêtre principale : le ruban de la barre
    /// d'outils de l'application (<see cref="UIManager.ToolBarSource"/>) en haut, son contenu en dessous.
    /// </summary>
    public class ApplicationControl : ApplicationControlBase
    {
        /// <summary>
        /// Nom de la zone du ruban dans le modèle du contrôle.
        /// </summary>
        private const string NomZoneRuban = "PART_Ruban";

        /// <summary>
        /// Présentation des commandes (menus traditionnels ou ruban).
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(ApplicationModel), typeof(ApplicationControl), new FrameworkPropertyMetadata(ApplicationModel.Ribbon, OnModelChanged));

        private ContentControl _zoneRuban;

        /// <summary>
        /// Crée le contrôle : la zone du ruban en haut, le contenu dessous ; la présentation des commandes
        /// choisie par l'utilisateur (<see cref="Parameters.UISection.ApplicationModelUser"/>) s'applique dès l'ouverture.
        /// </summary>
        public ApplicationControl()
        {
            FrameworkElementFactory disposition = new FrameworkElementFactory(typeof(DockPanel));
            FrameworkElementFactory zoneRuban = new FrameworkElementFactory(typeof(ContentControl), NomZoneRuban);
            zoneRuban.SetValue(DockPanel.DockProperty, Dock.Top);
            zoneRuban.SetValue(FocusableProperty, false);
            disposition.AppendChild(zoneRuban);
            disposition.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            Template = new ControlTemplate(typeof(ApplicationControl)) { VisualTree = disposition };

            // La barre d'outils est donnée une fois l'application démarrée, et à nouveau après chaque démarrage.
            DependencyPropertyDescriptor.FromProperty(UIManager.ToolBarSourceProperty, typeof(UIManager))
                .AddValueChanged(UIManager.Instance, (sender, e) => AfficherRuban());

            ApplicationModel modelUtilisateur;
            if (Enum.TryParse(Parameters.Default.UI.ApplicationModelUser, out modelUtilisateur))
            {
                Model = modelUtilisateur;
            }
        }

        /// <summary>
        /// Obtient ou définit la présentation des commandes de l'application.
        /// </summary>
        public ApplicationModel Model
        {
            get { return (ApplicationModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        /// <summary>
        /// Récupère la zone du ruban du modèle et y place le ruban.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _zoneRuban = GetTemplateChild(NomZoneRuban) as ContentControl;
            AfficherRuban();
        }

        /// <summary>
        /// Les menus traditionnels sont le modèle 2000 de l'application : les écrans y reconstruisent leurs
        /// onglets contextuels quand le ruban revient.
        /// </summary>
        private static void OnModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIManager.Instance.IsApplicationInModel2000 = (ApplicationModel)e.NewValue == ApplicationModel.Traditional;
            ((ApplicationControl)d).AfficherRuban();
        }

        /// <summary>
        /// Place le ruban de la barre d'outils de l'application dans sa zone, visible dans la présentation en
        /// ruban ; la présentation en menus traditionnels n'en montre aucun, ses menus sont ceux de la partie native.
        /// </summary>
        private void AfficherRuban()
        {
            if (_zoneRuban == null)
            {
                return;
            }

            ToolBarRootAction barreOutils = UIManager.Instance.ToolBarSource;
            _zoneRuban.Content = barreOutils != null ? barreOutils.Ribbon : null;
            _zoneRuban.Visibility = Model == ApplicationModel.Ribbon ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
