namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik.Windows;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Fiche du développement applicatif
    /// </summary>
    public partial class DetailDevelopperApplication : UIControl
    {
        /// <summary>
        /// Drapeau de l'état du contrôle <see cref="DetailDevelopperApplication"/>
        /// en consultation
        /// </summary>
        public static readonly DependencyProperty EstEnConsultationProperty =
            DependencyProperty.Register("EstEnConsultation", typeof(bool), typeof(DetailDevelopperApplication), new UIPropertyMetadata(false));

        #region Constructeur

        /// <summary>
        /// Initializes a new instance of the <see cref="DetailDevelopperApplication"/> class.
        /// </summary>
        public DetailDevelopperApplication()
        {
            // Loads the XAML layout and assigns the named elements, which stay null before this
            // call.
            InitializeComponent();
        }
        #endregion

        #region Proprietes
        /// <summary>
        /// Obtient ou définit une valeur indiquant si l'état
        /// du <see cref="DetailDevelopperApplication"/> est consultation
        /// </summary>
        public bool EstEnConsultation
        {
            get
            {
                // GetValue returns object, so the cast relies on the registration with
                // typeof(bool) and a default of false; the property therefore reads false until a
                // value is set or bound.
                return (bool)GetValue(EstEnConsultationProperty);
            }

            set
            {
                // Writing through SetValue keeps the local value subject to WPF precedence, so
                // bindings, styles and change notification apply to EstEnConsultation.
                SetValue(EstEnConsultationProperty, value);
            }
        }
        #endregion
    }
}
