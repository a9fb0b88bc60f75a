namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIControls
{
    public partial class DetailDeclarationTVAUIControl : Lanlavik.Windows.UIControl
    {

        /// <summary>
        /// Registered dependency property so the hosting screen can bind or set the access level;
        /// the default RightType.Update applies until a host lowers it, so an unset control grants
        /// full access.
        /// </summary>
        public static readonly System.Windows.DependencyProperty UserControlRightTypeProperty =  
        System.Windows.DependencyProperty.Register("UserControlRightType", typeof(Lanlavik.Rights.RightType), typeof(DetailDeclarationTVAUIControl), new System.Windows.PropertyMetadata(Lanlavik.Rights.RightType.Update)); 

        public DetailDeclarationTVAUIControl()
        {
            InitializeComponent();
        }

        public Lanlavik.Rights.RightType UserControlRightType
        {
            // Reads through GetValue so bound and styled values are returned, not a backing field.
            get { return (Lanlavik.Rights.RightType)GetValue(DetailDeclarationTVAUIControl.UserControlRightTypeProperty); }
            set { SetValue(DetailDeclarationTVAUIControl.UserControlRightTypeProperty, value); }
        }
    }
}
