using System.Windows;
using System.Windows.Data;
using Lanlavik.Rights;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Description de la source d'un lookup posée dans la vue : source nommée, propriété clé de
    /// l'élément édité, colonnes de la liste et options de chargement.
    /// </summary>
    public partial class Lookup
    {
        #region Propriétés de dépendance

        /// <summary>Identifie la propriété DataSourceName (nom de la source de données du lookup).</summary>
        public static readonly DependencyProperty DataSourceNameProperty =
            DependencyProperty.Register("DataSourceName", typeof(string), typeof(Lookup), new FrameworkPropertyMetadata(null));

        /// <summary>Identifie la propriété KeyPropertyName (propriété de l'élément édité qui porte la clé sélectionnée).</summary>
        public static readonly DependencyProperty KeyPropertyNameProperty =
            DependencyProperty.Register("KeyPropertyName", typeof(string), typeof(Lookup), new FrameworkPropertyMetadata(null, OnKeyPropertyNameChanged));

        /// <summary>Identifie la propriété KeyPropertyDisplayName (chemin du texte affiché de la clé).</summary>
        public static readonly DependencyProperty KeyPropertyDisplayNameProperty =
            DependencyProperty.Register("KeyPropertyDisplayName", typeof(string), typeof(Lookup), new FrameworkPropertyMetadata(null));

        /// <summary>Identifie la propriété Datasource (colonnes de la liste du lookup).</summary>
        public static readonly DependencyProperty DatasourceProperty =
            DependencyProperty.Register("Datasource", typeof(object), typeof(Lookup), new FrameworkPropertyMetadata(null));

        /// <summary>Identifie la propriété DoAdvancedIndexing (indexation avancée de la saisie).</summary>
        public static readonly DependencyProperty DoAdvancedIndexingProperty =
            DependencyProperty.Register("DoAdvancedIndexing", typeof(bool), typeof(Lookup), new FrameworkPropertyMetadata(true));

        /// <summary>Identifie la propriété IsNullDataPossible (la sélection peut rester vide).</summary>
        public static readonly DependencyProperty IsNullDataPossibleProperty =
            DependencyProperty.Register("IsNullDataPossible", typeof(bool), typeof(Lookup), new FrameworkPropertyMetadata(false));

        /// <summary>Identifie la propriété IsFilterEnabled (filtre de la liste).</summary>
        public static readonly DependencyProperty IsFilterEnabledProperty =
            DependencyProperty.Register("IsFilterEnabled", typeof(bool), typeof(Lookup), new FrameworkPropertyMetadata(true));

        /// <summary>Identifie la propriété IsSortingEnabled (tri de la liste).</summary>
        public static readonly DependencyProperty IsSortingEnabledProperty =
            DependencyProperty.Register("IsSortingEnabled", typeof(bool), typeof(Lookup), new FrameworkPropertyMetadata(true));

        /// <summary>Identifie la propriété IsFullDataRequested (chargement de toute la source à l'ouverture).</summary>
        public static readonly DependencyProperty IsFullDataRequestedProperty =
            DependencyProperty.Register("IsFullDataRequested", typeof(bool), typeof(Lookup), new FrameworkPropertyMetadata(false));

        /// <summary>Identifie la propriété RestrictAccessToUser (l'accès suit le droit de l'utilisateur donné par RightType).</summary>
        public static readonly DependencyProperty RestrictAccessToUserProperty =
            DependencyProperty.Register("RestrictAccessToUser", typeof(bool), typeof(Lookup), new FrameworkPropertyMetadata(false, OnRightChanged));

        /// <summary>Identifie la propriété RightType (droit de l'utilisateur sur le lookup).</summary>
        public static readonly DependencyProperty RightTypeProperty =
            DependencyProperty.Register("RightType", typeof(RightType), typeof(Lookup), new FrameworkPropertyMetadata(RightType.Update, OnRightChanged));

        #endregion

        #region Propriétés

        public string DataSourceName
        {
            get { return (string)GetValue(DataSourceNameProperty); }
            set { SetValue(DataSourceNameProperty, value); }
        }

        public string KeyPropertyName
        {
            get { return (string)GetValue(KeyPropertyNameProperty); }
            set { SetValue(KeyPropertyNameProperty, value); }
        }

        public string KeyPropertyDisplayName
        {
            get { return (string)GetValue(KeyPropertyDisplayNameProperty); }
            set { SetValue(KeyPropertyDisplayNameProperty, value); }
        }

        public object Datasource
        {
            get { return GetValue(DatasourceProperty); }
            set { SetValue(DatasourceProperty, value); }
        }

        public bool DoAdvancedIndexing
        {
            get { return (bool)GetValue(DoAdvancedIndexingProperty); }
            set { SetValue(DoAdvancedIndexingProperty, value); }
        }

        public bool IsNullDataPossible
        {
            get { return (bool)GetValue(IsNullDataPossibleProperty); }
            set { SetValue(IsNullDataPossibleProperty, value); }
        }

        public bool IsFilterEnabled
        {
            get { return (bool)GetValue(IsFilterEnabledProperty); }
            set { SetValue(IsFilterEnabledProperty, value); }
        }

        public bool IsSortingEnabled
        {
            get { return (bool)GetValue(IsSortingEnabledProperty); }
            set { SetValue(IsSortingEnabledProperty, value); }
        }

        public bool IsFullDataRequested
        {
            get { return (bool)GetValue(IsFullDataRequestedProperty); }
            set { SetValue(IsFullDataRequestedProperty, value); }
        }

        public bool RestrictAccessToUser
        {
            get { return (bool)GetValue(RestrictAccessToUserProperty); }
            set { SetValue(RestrictAccessToUserProperty, value); }
        }

        public RightType RightType
        {
            get { return (RightType)GetValue(RightTypeProperty); }
            set { SetValue(RightTypeProperty, value); }
        }

        /// <summary>
        /// Nom du contexte de base de la source sous le nom que le XAML emploie : c'est <see cref="DataSourceName"/>.
        /// </summary>
        public string BaseContextName
        {
            get { return DataSourceName; }
            set { DataSourceName = value; }
        }

        /// <summary>
        /// Propriété affichée des éléments sous le nom que le XAML emploie : c'est <see cref="KeyPropertyDisplayName"/>.
        /// </summary>
        public string Property
        {
            get { return KeyPropertyDisplayName; }
            set { KeyPropertyDisplayName = value; }
        }

        /// <summary>
        /// Propriété des éléments de la liste qui donne la valeur sélectionnée.
        /// </summary>
        public string SelectedProperty { get; set; }

        /// <summary>
        /// Indique si le filtre de la liste exige le caractère joker.
        /// </summary>
        public bool IsWildCardPropertyFiltreObligatoire { get; set; }

        /// <summary>
        /// Indique si la liste se filtre à chaque changement du texte saisi.
        /// </summary>
        public bool IsFilterAutoTextChangedReaction { get; set; }

        /// <summary>
        /// Indique si la liste ne propose que les éléments du filtre du contexte.
        /// </summary>
        public bool IsListInContextFilterOnly { get; set; }

        /// <summary>
        /// Texte d'accès (libellé) du lookup.
        /// </summary>
        public string AccessText { get; set; }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// La clé sélectionnée suit la propriété nommée de l'élément édité (contexte de données),
        /// sauf si la vue a lié SelectedKey elle-même.
        /// </summary>
        private static void OnKeyPropertyNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var lookup = (Lookup)d;
            string nomPropriete = e.NewValue as string;
            BindingExpression liaison = BindingOperations.GetBindingExpression(lookup, SelectedKeyProperty);
            if (liaison != null && (e.OldValue == null || liaison.ParentBinding.Path == null || liaison.ParentBinding.Path.Path != (string)e.OldValue))
            {
                return;
            }
            if (string.IsNullOrEmpty(nomPropriete))
            {
                BindingOperations.ClearBinding(lookup, SelectedKeyProperty);
                return;
            }
            BindingOperations.SetBinding(lookup, SelectedKeyProperty, new Binding(nomPropriete) { Mode = BindingMode.TwoWay });
        }

        /// <summary>
        /// Quand l'accès est restreint à l'utilisateur, le droit masque le lookup (Hidden ou None)
        /// ou le passe en lecture seule (ReadOnly).
        /// </summary>
        private static void OnRightChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var lookup = (Lookup)d;
            if (!lookup.RestrictAccessToUser)
            {
                return;
            }
            RightType droit = lookup.RightType;
            lookup.SetCurrentValue(VisibilityProperty, droit == RightType.Hidden || droit == RightType.None ? Visibility.Collapsed : Visibility.Visible);
            lookup.SetCurrentValue(IsReadOnlyProperty, droit != RightType.Update);
        }

        #endregion
    }
}
