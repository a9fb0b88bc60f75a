using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Bouton radio des écrans de la suite.
    /// </summary>
    public class ExtendedRadioButton : RadioButton
    {
        /// <summary>Identifie la propriété InputType (type de la saisie que le choix ouvre, par exemple Date).</summary>
        public static readonly DependencyProperty InputTypeProperty =
            DependencyProperty.Register("InputType", typeof(string), typeof(ExtendedRadioButton), new FrameworkPropertyMetadata(null));

        /// <summary>Identifie la propriété DataGroupName (groupe des choix exclusifs).</summary>
        public static readonly DependencyProperty DataGroupNameProperty =
            DependencyProperty.Register("DataGroupName", typeof(string), typeof(ExtendedRadioButton), new FrameworkPropertyMetadata(null, OnDataGroupNameChanged));

        /// <summary>Identifie la propriété LanguageId (clé de ressource du libellé du bouton).</summary>
        public static readonly DependencyProperty LanguageIdProperty =
            DependencyProperty.Register("LanguageId", typeof(string), typeof(ExtendedRadioButton), new FrameworkPropertyMetadata(null, OnLanguageIdChanged));

        public string InputType
        {
            get { return (string)GetValue(InputTypeProperty); }
            set { SetValue(InputTypeProperty, value); }
        }

        public string DataGroupName
        {
            get { return (string)GetValue(DataGroupNameProperty); }
            set { SetValue(DataGroupNameProperty, value); }
        }

        public string LanguageId
        {
            get { return (string)GetValue(LanguageIdProperty); }
            set { SetValue(LanguageIdProperty, value); }
        }

        /// <summary>
        /// Les boutons d'un même groupe de données s'excluent comme ceux d'un même GroupName.
        /// </summary>
        private static void OnDataGroupNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedRadioButton)d).GroupName = (string)e.NewValue;
        }

        /// <summary>
        /// Le libellé est la ressource de l'application qui porte la clé, sinon la clé elle-même.
        /// </summary>
        private static void OnLanguageIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var bouton = (ExtendedRadioButton)d;
            string cle = (string)e.NewValue;
            if (string.IsNullOrEmpty(cle))
            {
                return;
            }
            object libelle = Application.Current != null ? Application.Current.TryFindResource(cle) : null;
            bouton.Content = libelle ?? cle;
        }
    }
}
