using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Bandeau d'information affiché au-dessus d'une liste de données : il signale des filtres
    /// modifiés à réappliquer ou des données devenues obsolètes, avec le bouton qui y répond.
    /// </summary>
    public class DataInformationBlock : Control
    {
        #region DisplayMode
        /// <summary>
        /// Identifie la propriété de dépendance DisplayMode
        /// </summary>
        public static readonly DependencyProperty DisplayModeProperty =
            DependencyProperty.Register("DisplayMode", typeof(DataInformationBlockDisplayMode), typeof(DataInformationBlock),
                new UIPropertyMetadata(DataInformationBlockDisplayMode.None));

        /// <summary>
        /// Obtient ou définit le mode d'affichage du bandeau.
        /// </summary>
        public DataInformationBlockDisplayMode DisplayMode
        {
            get { return (DataInformationBlockDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }
        #endregion

        #region DataChangeButtonText
        /// <summary>
        /// Identifie la propriété de dépendance DataChangeButtonText
        /// </summary>
        public static readonly DependencyProperty DataChangeButtonTextProperty =
            DependencyProperty.Register("DataChangeButtonText", typeof(string), typeof(DataInformationBlock),
                new UIPropertyMetadata("Actualiser"));

        /// <summary>
        /// Obtient ou définit le texte du bouton qui recharge des données obsolètes.
        /// </summary>
        public string DataChangeButtonText
        {
            get { return (string)GetValue(DataChangeButtonTextProperty); }
            set { SetValue(DataChangeButtonTextProperty, value); }
        }
        #endregion

        #region FilterChangeButtonText
        /// <summary>
        /// Identifie la propriété de dépendance FilterChangeButtonText
        /// </summary>
        public static readonly DependencyProperty FilterChangeButtonTextProperty =
            DependencyProperty.Register("FilterChangeButtonText", typeof(string), typeof(DataInformationBlock),
                new UIPropertyMetadata("Appliquer"));

        /// <summary>
        /// Obtient ou définit le texte du bouton qui réapplique les filtres modifiés.
        /// </summary>
        public string FilterChangeButtonText
        {
            get { return (string)GetValue(FilterChangeButtonTextProperty); }
            set { SetValue(FilterChangeButtonTextProperty, value); }
        }
        #endregion
    }
}
