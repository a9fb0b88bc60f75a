using System.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for GestionVisaEcran.xaml
    /// </summary>
    public partial class GestionVisaEcran : UIControl
    {
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public GestionVisaEcran()
        {
            // Loads the XAML, which holds only an empty grid.
            InitializeComponent();
        }

        /// <summary>
        /// Propriété de dépendance exprimant si l'écran est en consultation ou non.
        /// </summary>
        public static readonly DependencyProperty EstEnConsultationProperty =
            DependencyProperty.Register("EstEnConsultation", typeof(bool), typeof(GestionVisaEcran), new UIPropertyMetadata(false));

        /// <summary>
        /// Propriété exprimant si l'écran est en consultation ou non.
        /// </summary>
        public bool EstEnConsultation
        {
            get
            {
                // Defaults to false, so the screen counts as editable until a binding or caller
                // sets it. No change callback is registered here.
                return (bool)GetValue(EstEnConsultationProperty);
            }

            set
            {
                SetValue(EstEnConsultationProperty, value);
            }
        }
    }
}
