/*
 * A WPF control for the company-choice filter that exposes two RightType dependency properties,
 * each defaulting to RightType.Update when nothing sets them.
 */
using System.Windows;
using System.Windows.Automation.Peers;
using Lanlavik.Windows;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup
{
    /// <summary>
    /// Logique d'interaction pour FiltreChoixEntrepriseControl
    /// </summary>
    public partial class FiltreChoixEntrepriseControl : UIControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public FiltreChoixEntrepriseControl()
        {
            // InitializeComponent loads the XAML paired with this partial class, so named elements
            // exist only after it runs.
            InitializeComponent();
        }

        /// <summary>
        /// The registered name must match the wrapper property's name for XAML and bindings to
        /// resolve it.
        /// </summary>
        public static readonly DependencyProperty PartiePrestataireRightTypeProperty =
          DependencyProperty.Register("PartiePrestataireRightType", typeof(RightType), typeof(FiltreChoixEntrepriseControl),
              new PropertyMetadata(RightType.Update));
        public RightType PartiePrestataireRightType
        {
            get
            {
                // Keep only GetValue and SetValue in these accessors, because XAML and bindings
                // set the dependency property directly and skip the wrapper.
                return (RightType)GetValue(PartiePrestataireRightTypeProperty);
            }
            set
            {
                SetValue(PartiePrestataireRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Same pattern; Update applies until a local value, style or binding overrides it.
        /// </summary>
        public static readonly DependencyProperty MessageTropDonneesRightTypeProperty =
         DependencyProperty.Register("MessageTropDonneesRightType", typeof(RightType), typeof(FiltreChoixEntrepriseControl),
             new PropertyMetadata(RightType.Update));
        /// <summary>
        /// Gets or sets the control's right
        /// </summary>
        public RightType MessageTropDonneesRightType
        {
            get
            {
                return (RightType)GetValue(MessageTropDonneesRightTypeProperty);
            }
            set
            {
                SetValue(MessageTropDonneesRightTypeProperty, value);
            }
        }
    }
}
