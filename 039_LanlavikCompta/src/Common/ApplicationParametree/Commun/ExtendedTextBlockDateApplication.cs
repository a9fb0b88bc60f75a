using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe permettant d'afficher la période de date d'application
    /// </summary>
    public class ExtendedTextBlockDateApplication : Lanlavik.Windows.Controls.ExtendedTextBlock
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public ExtendedTextBlockDateApplication()
        {
            // Called in the constructor so the text is consistent from the start. While
            // PeriodeApplication is null this clears the text.
            this.HorizontalAlignment = HorizontalAlignment.Left;
            RenseignerTexte();
        }

        #region Dependency Property : PeriodeApplication

        /// <summary>
        /// Période de date d'application (date de début, date de fin)
        /// </summary>
        public UIPeriodeApplication PeriodeApplication
        {
            get { return (UIPeriodeApplication)GetValue(PeriodeApplicationProperty); }
            set { SetValue(PeriodeApplicationProperty, value); }
        }

        /// <summary>
        /// DependencyProperty de la propriété 
        /// </summary>
        public static readonly DependencyProperty PeriodeApplicationProperty = DependencyProperty.Register("PeriodeApplication", typeof(UIPeriodeApplication), typeof(ExtendedTextBlockDateApplication), new UIPropertyMetadata(null, PeriodeApplicationChanged));
        
        /// <summary>
        /// Refreshes the text every time the period changes.
        /// </summary>
        private static void PeriodeApplicationChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var extendedTextBlockDateApplication = sender as ExtendedTextBlockDateApplication;
            if (extendedTextBlockDateApplication != null)
            {
                extendedTextBlockDateApplication.RenseignerTexte();
            }
        }

        #endregion

        #region Methode publique

        /// <summary>
        /// Renseigne le texte de la date d'application
        /// </summary>
        public void RenseignerTexte()
        {
            // A null period clears the previously displayed text.
            if (PeriodeApplication != null)
            {
                // The text is formatted from the display start and end dates and the date type of
                // the period.
                Text = DateApplicationRules.ObtenirPeriodeEnChaine(PeriodeApplication.DateDebutPourAffichage, PeriodeApplication.DateFinPourAffichage, PeriodeApplication.TypeDateApplication);
            }
            else
            {
                Text = string.Empty;
            }
        }

        #endregion
    }
}
