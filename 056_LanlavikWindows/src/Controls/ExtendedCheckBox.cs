using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Case à cocher des écrans de la suite ; <see cref="ResourceId"/> nomme la ressource de son libellé.
    /// </summary>
    public class ExtendedCheckBox : CheckBox
    {
        /// <summary>
        /// Identifie la propriété TrueExpression.
        /// </summary>
        public static readonly DependencyProperty TrueExpressionProperty =
            DependencyProperty.Register("TrueExpression", typeof(string), typeof(ExtendedCheckBox), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Identifie la propriété FalseExpression.
        /// </summary>
        public static readonly DependencyProperty FalseExpressionProperty =
            DependencyProperty.Register("FalseExpression", typeof(string), typeof(ExtendedCheckBox), new FrameworkPropertyMetadata(null));

        /// <summary>
        /// Expression de la valeur cochée (filtre vrai).
        /// </summary>
        public string TrueExpression
        {
            get { return (string)GetValue(TrueExpressionProperty); }
            set { SetValue(TrueExpressionProperty, value); }
        }

        /// <summary>
        /// Expression de la valeur non cochée (filtre faux).
        /// </summary>
        public string FalseExpression
        {
            get { return (string)GetValue(FalseExpressionProperty); }
            set { SetValue(FalseExpressionProperty, value); }
        }

        /// <summary>
        /// Case à trois états (cochée, non cochée, indéterminée) : nom court de <see cref="System.Windows.Controls.Primitives.ToggleButton.IsThreeState"/>.
        /// </summary>
        public bool ThreeState
        {
            get { return IsThreeState; }
            set { IsThreeState = value; }
        }

        /// <summary>
        /// Identifie la propriété ResourceId.
        /// </summary>
        public static readonly DependencyProperty ResourceIdProperty =
            DependencyProperty.Register("ResourceId", typeof(string), typeof(ExtendedCheckBox), new FrameworkPropertyMetadata(null, OnResourceIdChanged));

        /// <summary>
        /// Obtient ou définit l'identifiant de la ressource du libellé de la case.
        /// </summary>
        public string ResourceId
        {
            get { return (string)GetValue(ResourceIdProperty); }
            set { SetValue(ResourceIdProperty, value); }
        }

        private static void OnResourceIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var caseACocher = (ExtendedCheckBox)d;
            string resourceId = e.NewValue as string;
            // Un libellé posé par l'écran est gardé.
            if (!string.IsNullOrEmpty(resourceId) && caseACocher.ReadLocalValue(ContentProperty) == DependencyProperty.UnsetValue)
            {
                ResourceStringOperations.SetResourceString(caseACocher, ContentProperty, resourceId);
            }
        }
    }
}
