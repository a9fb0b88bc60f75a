using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for GrilleParamBrancheDevelopperApplication.xaml
    /// </summary>
    public partial class GrilleParamBrancheDevelopperApplication : UIControl
    {
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public GrilleParamBrancheDevelopperApplication()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Propriété de dépendance exprimant la visibilité du navigateur.
        /// </summary>
        public static readonly DependencyProperty VisibiliteNavigateurProperty =
            DependencyProperty.Register("VisibiliteNavigateur", typeof(Visibility), typeof(GrilleParamBrancheDevelopperApplication), new UIPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Propriété de dépendance exprimant si l'écran est en consultation ou non.
        /// </summary>
        public static readonly DependencyProperty EstEnConsultationProperty =
            DependencyProperty.Register("EstEnConsultation", typeof(bool), typeof(GrilleParamBrancheDevelopperApplication), new UIPropertyMetadata(false, new PropertyChangedCallback(GrilleParamBrancheDevelopperApplication.EstEnConsultationChanged)));

        /// <summary>
        /// Propriété exprimant la visibilité du navigateur.
        /// </summary>
        public Visibility VisibiliteNavigateur
        {
            get
            {
                // The navigator's Visibility is bound to this value through the control's x:Name.
                // It defaults to Visible.
                return (Visibility)GetValue(VisibiliteNavigateurProperty);
            }

            set
            {
                SetValue(VisibiliteNavigateurProperty, value);
            }
        }

        /// <summary>
        /// Propriété exprimant si l'écran est en consultation ou non.
        /// </summary>
        public bool EstEnConsultation
        {
            get
            {
                // The default is false, so the callback below first runs only when the value is
                // set to true.
                return (bool)GetValue(EstEnConsultationProperty);
            }

            set
            {
                SetValue(EstEnConsultationProperty, value);
            }
        }

        /// <summary>
        /// Permet de modifier l’état du navigateur en fonction de la valeur de la propriété 'EstEnConsultation'.
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'événement.</param>
        /// <param name="e">Les paramètres de l'évènement.</param>
        private static void EstEnConsultationChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Only a change to true is acted on. A change back to false leaves the navigator
            // buttons as they are.
            if ((bool)e.NewValue)
            {
            // An as cast plus a null test means a sender of any other type is ignored instead of
            // throwing.
            GrilleParamBrancheDevelopperApplication value = sender as GrilleParamBrancheDevelopperApplication;
            
            if (value != null)
                {
                // In consultation the navigator keeps only the First, Previous, Next, Last and
                // Refresh buttons, so records can be browsed and reloaded but the navigator offers
                // no editing actions.
                value.xNavBranche.Buttons = NavigatorButtons.First | NavigatorButtons.Previous | NavigatorButtons.Next | NavigatorButtons.Last | NavigatorButtons.Refresh;
                }
            }
        }
    }
}
