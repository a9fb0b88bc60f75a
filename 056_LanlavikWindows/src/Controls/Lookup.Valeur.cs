using System;
using System.Globalization;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Noms de la valeur d'un lookup employés par les vues d'une autre version : Value, ValuePresenter,
    /// LookupValueSource, Caption, reportés sur la clé sélectionnée, le texte affiché, la source et le
    /// libellé ; les options sans équivalent sont gardées telles que la vue les pose.
    /// </summary>
    public partial class Lookup
    {
        #region Propriétés de dépendance

        /// <summary>Identifie la propriété Value (valeur du lookup : c'est la clé sélectionnée).</summary>
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(Lookup),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        /// <summary>Identifie la propriété ValuePresenter (valeur présentée : c'est le texte affiché).</summary>
        public static readonly DependencyProperty ValuePresenterProperty =
            DependencyProperty.Register("ValuePresenter", typeof(object), typeof(Lookup), new FrameworkPropertyMetadata(null, OnValuePresenterChanged));

        /// <summary>Identifie la propriété LookupValueSource (source des valeurs : type de lookup ou liste d'éléments).</summary>
        public static readonly DependencyProperty LookupValueSourceProperty =
            DependencyProperty.Register("LookupValueSource", typeof(object), typeof(Lookup), new FrameworkPropertyMetadata(null, OnLookupValueSourceChanged));

        #endregion

        #region Propriétés

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public object ValuePresenter
        {
            get { return GetValue(ValuePresenterProperty); }
            set { SetValue(ValuePresenterProperty, value); }
        }

        public object LookupValueSource
        {
            get { return GetValue(LookupValueSourceProperty); }
            set { SetValue(LookupValueSourceProperty, value); }
        }

        /// <summary>
        /// Libellé du lookup sous le nom que le XAML emploie : c'est <see cref="AccessText"/>.
        /// </summary>
        public string Caption
        {
            get { return AccessText; }
            set { AccessText = value; }
        }

        /// <summary>
        /// Expression de recherche du lookup.
        /// </summary>
        public string Expression { get; set; }

        /// <summary>
        /// Mode de prise de la valeur du lookup.
        /// </summary>
        public LookupMode LookupMode { get; set; }

        /// <summary>
        /// Moment où la recherche est lancée sur le texte saisi.
        /// </summary>
        public LookupSearchMode SearchMode { get; set; }

        /// <summary>
        /// Mode d'édition offert à l'utilisateur.
        /// </summary>
        public UserLookupMode UserLookupMode { get; set; }

        /// <summary>
        /// Portée des valeurs proposées.
        /// </summary>
        public LookupValueScope LookupValueScope { get; set; }

        /// <summary>
        /// Taille de la valeur implicite.
        /// </summary>
        public int ImplicitValueSize { get; set; }

        /// <summary>
        /// Indique si la recherche se lance depuis le pavé numérique.
        /// </summary>
        public bool SearchInNumericKeypad { get; set; }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// La valeur devient la clé sélectionnée.
        /// </summary>
        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.SetCurrentValue(SelectedKeyProperty, e.NewValue);
        }

        /// <summary>
        /// La clé sélectionnée est reportée dans la valeur quand la vue l'a posée ou liée.
        /// </summary>
        private void ValeurSuitCle(object cle)
        {
            if (ReadLocalValue(ValueProperty) != DependencyProperty.UnsetValue)
            {
                SetCurrentValue(ValueProperty, cle);
            }
        }

        /// <summary>
        /// La valeur présentée devient le texte affiché.
        /// </summary>
        private static void OnValuePresenterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.SetCurrentValue(SelectedTextProperty, Convert.ToString(e.NewValue, CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// La source des valeurs devient la source du lookup (comme celle que donne DataSourcePropertyName).
        /// </summary>
        private static void OnLookupValueSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            d.SetCurrentValue(SourceDonneesProperty, e.NewValue);
        }

        #endregion
    }
}
