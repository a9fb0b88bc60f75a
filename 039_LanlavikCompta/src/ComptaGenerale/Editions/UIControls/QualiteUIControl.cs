using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Rights;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIControls
{
    /// <summary>
    /// Contrôle du ruban des éditions (groupe COED002) qui permet de choisir la qualité d'impression
    /// de l'édition : il est lié aux paramètres de rendu du module d'édition du formulaire
    /// (ParametresRendu.Qualite), et son droit suit ParametresRendu.QualiteUIControlRightType.
    /// </summary>
    public class QualiteUIControl : UIControl
    {
        #region Champs

        /// <summary>
        /// Chemin des paramètres de rendu depuis le module du formulaire.
        /// </summary>
        private const string CheminParametresRendu = "EditionModule.ParametresRendu.";

        /// <summary>
        /// Liste des qualités d'impression.
        /// </summary>
        private readonly ComboBox _xQualite;

        #endregion Champs

        #region Propriétés de dépendance

        /// <summary>
        /// Droit appliqué au choix de la qualité.
        /// </summary>
        public static readonly DependencyProperty DroitProperty =
            DependencyProperty.Register("Droit", typeof(RightType), typeof(QualiteUIControl), new PropertyMetadata(RightType.Update, Droit_Changed));

        #endregion Propriétés de dépendance

        #region Constructeur

        /// <summary>
        /// Construit le contrôle : la liste des qualités d'impression liée à la qualité des paramètres de rendu.
        /// </summary>
        public QualiteUIControl()
        {
            _xQualite = new ComboBox
            {
                ItemsSource = Enum.GetValues(typeof(QualiteImpression))
            };
            _xQualite.SetBinding(Selector.SelectedItemProperty, new Binding(CheminParametresRendu + "Qualite") { Mode = BindingMode.TwoWay });
            SetBinding(DroitProperty, new Binding(CheminParametresRendu + "QualiteUIControlRightType"));

            Content = _xQualite;
        }

        #endregion Constructeur

        #region Propriétés

        /// <summary>
        /// Droit appliqué au choix de la qualité : masqué, lecture seule ou modifiable.
        /// </summary>
        public RightType Droit
        {
            get { return (RightType)GetValue(DroitProperty); }
            set { SetValue(DroitProperty, value); }
        }

        #endregion Propriétés

        #region Méthodes privées

        /// <summary>
        /// Applique le droit : le contrôle est masqué sans droit, la liste n'est modifiable qu'avec le droit de modification.
        /// </summary>
        private static void Droit_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            QualiteUIControl controle = (QualiteUIControl)d;
            RightType droit = (RightType)e.NewValue;

            controle.Visibility = (droit == RightType.Hidden || droit == RightType.None) ? Visibility.Collapsed : Visibility.Visible;
            controle._xQualite.IsEnabled = droit == RightType.Update;
        }

        #endregion Méthodes privées
    }
}
