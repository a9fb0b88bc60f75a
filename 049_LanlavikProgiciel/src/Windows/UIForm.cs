using System.Windows;
using System.Windows.Media;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Progiciel.Windows
{
    /// <summary>
    /// Formulaire du progiciel : base des écrans (racine XAML &lt;UIForm&gt;) gérés par le <see cref="UIManager"/>.
    /// </summary>
    public class UIForm : UIFormBase
    {
        private UIFormPlacementExtender _placementTargetExtender;

        /// <summary>
        /// Icône du formulaire, donnée à la fenêtre qui l'héberge à son chargement.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(ImageSource), typeof(UIForm), new PropertyMetadata(null));

        /// <summary>
        /// Ajustement de la fenêtre hôte au contenu du formulaire, donné à la fenêtre à son chargement.
        /// </summary>
        public static readonly DependencyProperty SizeToContentProperty =
            DependencyProperty.Register("SizeToContent", typeof(SizeToContent?), typeof(UIForm), new PropertyMetadata(null));

        /// <summary>
        /// Position de la fenêtre hôte à son ouverture, donnée à la fenêtre à son chargement.
        /// </summary>
        public static readonly DependencyProperty WindowStartupLocationProperty =
            DependencyProperty.Register("WindowStartupLocation", typeof(WindowStartupLocation?), typeof(UIForm), new PropertyMetadata(null));

        /// <summary>
        /// État de la fenêtre hôte (normale, agrandie, réduite), donné à la fenêtre à son chargement.
        /// </summary>
        public static readonly DependencyProperty WindowStateProperty =
            DependencyProperty.Register("WindowState", typeof(WindowState?), typeof(UIForm), new PropertyMetadata(null));

        /// <summary>
        /// Indique si la zone filtre des consultations du formulaire se déplie quand la recherche ne donne aucun résultat.
        /// </summary>
        public static readonly DependencyProperty ExpandFilterIfNoResultProperty =
            DependencyProperty.Register("ExpandFilterIfNoResult", typeof(bool), typeof(UIForm), new PropertyMetadata(false));

        /// <summary>
        /// Position de la fenêtre hôte à son ouverture (non renseignée : la fenêtre garde la sienne).
        /// </summary>
        public WindowStartupLocation? WindowStartupLocation
        {
            get { return (WindowStartupLocation?)GetValue(WindowStartupLocationProperty); }
            set { SetValue(WindowStartupLocationProperty, value); }
        }

        /// <summary>
        /// État de la fenêtre hôte (non renseigné : la fenêtre garde le sien).
        /// </summary>
        public WindowState? WindowState
        {
            get { return (WindowState?)GetValue(WindowStateProperty); }
            set { SetValue(WindowStateProperty, value); }
        }

        /// <summary>
        /// Indique si la zone filtre des consultations du formulaire se déplie quand la recherche ne donne aucun résultat.
        /// </summary>
        public bool ExpandFilterIfNoResult
        {
            get { return (bool)GetValue(ExpandFilterIfNoResultProperty); }
            set { SetValue(ExpandFilterIfNoResultProperty, value); }
        }

        /// <summary>
        /// Ajustement de la fenêtre hôte au contenu du formulaire, donné à la fenêtre à son chargement
        /// (non renseigné : la fenêtre garde le sien).
        /// </summary>
        public SizeToContent? SizeToContent
        {
            get { return (SizeToContent?)GetValue(SizeToContentProperty); }
            set { SetValue(SizeToContentProperty, value); }
        }

        /// <summary>
        /// Page de ressources du formulaire : préfixe des clés de ses libellés (<see cref="Lanlavik.Windows.Markup.LabelExtension"/>).
        /// </summary>
        public string Page { get; set; }

        /// <summary>
        /// Constructeur.
        /// </summary>
        public UIForm()
        {
            Loaded += UIForm_Loaded;
        }

        /// <summary>
        /// Icône du formulaire, donnée à la fenêtre qui l'héberge à son chargement.
        /// </summary>
        public ImageSource Icon
        {
            get { return (ImageSource)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// Extension qui place le formulaire à son ouverture ; elle s'attache au formulaire dès qu'elle lui est donnée.
        /// </summary>
        public UIFormPlacementExtender PlacementTargetExtender
        {
            get { return _placementTargetExtender; }
            set
            {
                _placementTargetExtender = value;
                if (value != null)
                    value.Attacher(this);
            }
        }

        private void UIForm_Loaded(object sender, RoutedEventArgs e)
        {
            System.Windows.Window fenetre = System.Windows.Window.GetWindow(this);
            if (fenetre != null && SizeToContent.HasValue)
                fenetre.SizeToContent = SizeToContent.Value;
            if (fenetre != null && WindowStartupLocation.HasValue)
                fenetre.WindowStartupLocation = WindowStartupLocation.Value;
            if (fenetre != null && WindowState.HasValue)
                fenetre.WindowState = WindowState.Value;

            if (Icon == null)
                return;

            if (fenetre != null)
                fenetre.Icon = Icon;
        }
    }
}
