/*
 * Code-behind for a WPF control that exposes one dependency property of type
 * Lanlavik.Rights.RightType, registered with Update as its default, so the markup or a parent can
 * bind to or set the modification right it uses.
 */
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour DetailsDonneeDefinition.xaml
    /// </summary>
    public partial class DetailsDonneeDefinition
    {
        /// <summary>
        /// Droit de modification
        /// </summary>
        public static readonly DependencyProperty DroitModificationDetailsDonneeDefinitionProperty = DependencyProperty.Register("DroitModificationDetailsDonneeDefinition", typeof(Lanlavik.Rights.RightType), typeof(DetailsDonneeDefinition), new UIPropertyMetadata(Lanlavik.Rights.RightType.Update));

        /// <summary>
        /// Constructeur
        /// </summary>
        public DetailsDonneeDefinition()
        {
            // InitializeComponent only loads the markup for this partial class; the Update default
            // comes from the property metadata, not from this constructor.
            this.InitializeComponent();
        }

        /// <summary>
        /// Droit de modification
        /// </summary>
        public Lanlavik.Rights.RightType DroitModificationDetailsDonneeDefinition
        {
            get
            {
                // Until a value is set or bound, this returns the registered default Update.
                return (Lanlavik.Rights.RightType)GetValue(DroitModificationDetailsDonneeDefinitionProperty);
            }

            set
            {
                SetValue(DroitModificationDetailsDonneeDefinitionProperty, value);
            }
        }
    }
}
