namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
   /// Logique d'interaction pour FiltreDonneeDefinitionControl.xaml
   /// </summary>
    public partial class FiltreDonneeDefinitionControl
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public FiltreDonneeDefinitionControl()
        {
            // The filter lookups exist only after this call.
            this.InitializeComponent();
        }
    }
}
