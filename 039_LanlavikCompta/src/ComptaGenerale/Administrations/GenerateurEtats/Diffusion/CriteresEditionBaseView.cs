namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion {
    using Lanlavik.Compta.ComptaGenerale.Editions;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    /// <summary>
    /// The view on the CriteresEditionBase class.
    /// </summary>
    public class CriteresEditionBaseView : Lanlavik.Windows.Data.EntityViewBase<CriteresEditionBase> {
        
        // CodeDomGenerator
        /// <summary>
        /// The constant which describes the instance property of this class.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CriteresEditionBase, CriteresEditionBaseView> CriteresEditionBaseViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<CriteresEditionBase, CriteresEditionBaseView>();
        
        // CodeDomGenerator
        /// <summary>
        /// La constante représentant la propriété <see cref="CriteresComplementaires"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresEditionBase, CriteresEditionBaseView, string> CriteresComplementairesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<CriteresEditionBase, CriteresEditionBaseView, string>("CriteresComplementaires");
        
        /// <summary>
        /// Obtient ou définit la valeur de propriété de type <see cref="System.System.String"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CriteresComplementaires {
            get {
                return this.GetValue<string>(CriteresComplementairesProperty);
            }
            set {
                this.SetValue<string>(CriteresComplementairesProperty, value);
            }
        }
    }
}
