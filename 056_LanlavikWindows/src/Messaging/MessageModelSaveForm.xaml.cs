using System.Windows;
using Lanlavik.Data;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Interaction logic for MessageModelSaveForm.xaml
    /// Inspiré du InputBoxForm mais sans le IObjectProvider car ce n'est forcément pas nécessaire
    /// De plus, le binding ne se fait pas sur la valeur du texte mais sur un DependencyProperty car
    /// cela permet de passer la localisation de l'inputBox en AOP
    /// </summary>
    internal partial class MessageModelSaveForm : UIFormBase
    {
        #region Fields

        /// <summary>
        /// Backed by a dependency property so the text box binds to it, with DataContext set to the
        /// form itself.
        /// </summary>
        public static readonly DependencyProperty MessageModelLabelProperty = DependencyProperty.Register("MessageModelLabel", typeof(string), typeof(MessageModelSaveForm), new UIPropertyMetadata(string.Empty));

        #endregion

        #region Constructors

        public MessageModelSaveForm()
        {
            InitializeComponent();
            // Binding to the form itself lets the XAML reach MessageModelLabel directly.
            this.DataContext = this;
            this.ParamChanged += MessageModelSaveForm_ParamChanged;
        }

        private void MessageModelSaveForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A prefilled name is selected in full, so typing replaces it; an empty name is left
            // unselected.
            if (!MessageModelLabel.IsNullOrEmpty())
            {
                xETBMessageModelLabel.SelectAll();
            }
        }

        #endregion

        #region Properties

        public string MessageModelLabel
        {
            get
            {
                return (string)GetValue(MessageModelLabelProperty);
            }

            set
            {
                SetValue(MessageModelLabelProperty, value);
            }
        }

        #endregion
    }
}
