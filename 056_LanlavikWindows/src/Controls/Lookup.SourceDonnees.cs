using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Reflection;
using Lanlavik.Rights;
using Lanlavik.Windows.Lookups;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;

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

        /// <summary>Identifie la propriété DataSourcePropertyName (propriété du contexte de données qui donne la source : type de lookup ou liste d'éléments).</summary>
        public static readonly DependencyProperty DataSourcePropertyNameProperty =
            DependencyProperty.Register("DataSourcePropertyName", typeof(string), typeof(Lookup), new FrameworkPropertyMetadata(null, OnDataSourcePropertyNameChanged));

        /// <summary>Identifie la propriété DisplayedValuePropertyName (chemin, sur l'élément, du texte affiché).</summary>
        public static readonly DependencyProperty DisplayedValuePropertyNameProperty =
            DependencyProperty.Register("DisplayedValuePropertyName", typeof(string), typeof(Lookup), new FrameworkPropertyMetadata(null, OnAffichageSourceChanged));

        /// <summary>Identifie la propriété ReturnedValuePropertyName (chemin, sur l'élément de la liste source, de la valeur retournée dans SelectedKey).</summary>
        public static readonly DependencyProperty ReturnedValuePropertyNameProperty =
            DependencyProperty.Register("ReturnedValuePropertyName", typeof(string), typeof(Lookup), new FrameworkPropertyMetadata(null, OnAffichageSourceChanged));

        /// <summary>Identifie la propriété Watermark (texte d'invite présenté par le modèle tant que la zone est vide).</summary>
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register("Watermark", typeof(string), typeof(Lookup), new FrameworkPropertyMetadata(null));

        /// <summary>Identifie la propriété SearchFields (chemins ou colonnes sur lesquels porte la recherche).</summary>
        public static readonly DependencyProperty SearchFieldsProperty =
            DependencyProperty.Register("SearchFields", typeof(object), typeof(Lookup), new FrameworkPropertyMetadata(null));

        /// <summary>Identifie la propriété ResultColumns (chemins ou colonnes de la liste de résultats).</summary>
        public static readonly DependencyProperty ResultColumnsProperty =
            DependencyProperty.Register("ResultColumns", typeof(object), typeof(Lookup), new FrameworkPropertyMetadata(null));

        /// <summary>Valeur lue dans le contexte de données par la propriété DataSourcePropertyName.</summary>
        private static readonly DependencyProperty SourceDonneesProperty =
            DependencyProperty.Register("SourceDonnees", typeof(object), typeof(Lookup), new FrameworkPropertyMetadata(null, OnSourceDonneesChanged));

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

        public string DataSourcePropertyName
        {
            get { return (string)GetValue(DataSourcePropertyNameProperty); }
            set { SetValue(DataSourcePropertyNameProperty, value); }
        }

        public string DisplayedValuePropertyName
        {
            get { return (string)GetValue(DisplayedValuePropertyNameProperty); }
            set { SetValue(DisplayedValuePropertyNameProperty, value); }
        }

        public string ReturnedValuePropertyName
        {
            get { return (string)GetValue(ReturnedValuePropertyNameProperty); }
            set { SetValue(ReturnedValuePropertyNameProperty, value); }
        }

        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        public object SearchFields
        {
            get { return GetValue(SearchFieldsProperty); }
            set { SetValue(SearchFieldsProperty, value); }
        }

        public object ResultColumns
        {
            get { return GetValue(ResultColumnsProperty); }
            set { SetValue(ResultColumnsProperty, value); }
        }

        /// <summary>
        /// Liste d'éléments donnée par la source (null quand la source est un type de lookup ou absente).
        /// </summary>
        private IEnumerable ElementsSource
        {
            get
            {
                object source = GetValue(SourceDonneesProperty);
                return (source is string || source is LookupKindBase) ? null : source as IEnumerable;
            }
        }

        #endregion

        #region Méthodes internes

        /// <summary>
        /// Colonnes de recherche déclarées par la vue : SearchFields, à défaut ResultColumns ; null si
        /// aucune n'est déclarée (les colonnes viennent alors du type de lookup).
        /// </summary>
        internal IEnumerable<QueryColumnDescription> GetColonnesRechercheDeclarees()
        {
            List<QueryColumnDescription> colonnes = ColonnesDeclarees(SearchFields);
            if (colonnes.Count == 0)
            {
                colonnes = ColonnesDeclarees(ResultColumns);
            }
            return colonnes.Count == 0 ? null : colonnes;
        }

        /// <summary>
        /// Texte des clés sélectionnées : la valeur DisplayedValuePropertyName de leurs éléments quand
        /// elle est donnée, sinon le texte du gestionnaire (ou la clé elle-même sans gestionnaire).
        /// </summary>
        private string TexteSelection(IList cles)
        {
            if (cles == null)
            {
                return string.Empty;
            }
            if (string.IsNullOrEmpty(DisplayedValuePropertyName) && _manager != null)
            {
                return _manager.SelectedKeysToText(cles);
            }
            List<string> textes = new List<string>();
            foreach (object cle in cles)
            {
                object element = ElementDepuisCle(cle);
                object texte = (element != null && !string.IsNullOrEmpty(DisplayedValuePropertyName)) ? PropertyUtils.GetSourceValue(element, DisplayedValuePropertyName) : null;
                if (texte == null)
                {
                    texte = _manager != null ? _manager.KeyToText(cle) : cle;
                }
                textes.Add(Convert.ToString(texte, CultureInfo.CurrentCulture));
            }
            return string.Join(";", textes);
        }

        /// <summary>
        /// Élément de la sélection : dans la liste source, celui dont la valeur retournée vaut la clé ;
        /// sinon celui que le gestionnaire associe à la clé.
        /// </summary>
        private object ElementDepuisCle(object cle)
        {
            IEnumerable elements = ElementsSource;
            if (elements != null)
            {
                foreach (object element in elements)
                {
                    object valeur = string.IsNullOrEmpty(ReturnedValuePropertyName) ? element : PropertyUtils.GetSourceValue(element, ReturnedValuePropertyName);
                    if (Equals(valeur, cle))
                    {
                        return element;
                    }
                }
                return null;
            }
            return _manager != null ? _manager.KeyToItem(cle) : null;
        }

        /// <summary>
        /// Sans gestionnaire, le texte suit la sélection lue dans la liste source.
        /// </summary>
        private void AfficherSelectionSource()
        {
            if (ElementsSource == null)
            {
                return;
            }
            SetText(TexteSelection(CurrentSelection()), false);
            SelectedTextChangedSinceLastCommit = false;
        }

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
        /// La source suit la propriété nommée du contexte de données.
        /// </summary>
        private static void OnDataSourcePropertyNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var lookup = (Lookup)d;
            string nomPropriete = e.NewValue as string;
            if (string.IsNullOrEmpty(nomPropriete))
            {
                BindingOperations.ClearBinding(lookup, SourceDonneesProperty);
                return;
            }
            BindingOperations.SetBinding(lookup, SourceDonneesProperty, new Binding(nomPropriete) { Mode = BindingMode.OneWay });
        }

        /// <summary>
        /// Une source qui est un type de lookup devient le type du lookup (sauf type posé par la vue) ;
        /// une liste d'éléments sert à retrouver l'élément sélectionné et son texte.
        /// </summary>
        private static void OnSourceDonneesChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var lookup = (Lookup)d;
            LookupKindBase kind = e.NewValue as LookupKindBase;
            if (kind != null && lookup.ReadLocalValue(KindProperty) == DependencyProperty.UnsetValue)
            {
                lookup.SetCurrentValue(KindProperty, kind);
            }
            lookup.RafraichirTexteSource();
        }

        /// <summary>
        /// Le texte affiché est recalculé quand les chemins d'affichage ou de valeur changent.
        /// </summary>
        private static void OnAffichageSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((Lookup)d).RafraichirTexteSource();
        }

        /// <summary>
        /// Recalcule le texte de la sélection ; un gestionnaire pas encore créé ne l'est pas ici (il
        /// le sera au chargement, dans son contexte).
        /// </summary>
        private void RafraichirTexteSource()
        {
            if (_manager != null || Kind == null)
            {
                PushSelectionToManager();
            }
        }

        /// <summary>
        /// Descriptions de recherche d'une déclaration : chemins séparés par « ; » ou « , », liste de
        /// chemins, de descriptions ou de colonnes de grille.
        /// </summary>
        private static List<QueryColumnDescription> ColonnesDeclarees(object declaration)
        {
            List<QueryColumnDescription> colonnes = new List<QueryColumnDescription>();
            IEnumerable elements = declaration is string
                ? ((string)declaration).Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries)
                : declaration as IEnumerable;
            if (elements == null)
            {
                return colonnes;
            }
            foreach (object element in elements)
            {
                string chemin = element as string;
                DataGridColumn colonne = element as DataGridColumn;
                if (element is QueryColumnDescription)
                {
                    colonnes.Add((QueryColumnDescription)element);
                }
                else if (colonne != null)
                {
                    colonnes.Add(new QueryColumnDescription(colonne) { Index = QueryManager.GetIndex(colonne), IsDefault = QueryManager.GetIsDefault(colonne) });
                }
                else if (!string.IsNullOrWhiteSpace(chemin))
                {
                    colonnes.Add(new QueryColumnDescription { Path = chemin.Trim(), Label = chemin.Trim(), Index = colonnes.Count, IsDefault = true });
                }
            }
            return colonnes;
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
