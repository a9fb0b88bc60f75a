namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC {
    
    
    public class EntrepriseDescriptionInfosSocialesView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales> {
        
        /// <summary>
        /// Propriété instance pour la l'entité principale.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView> EntrepriseDescriptionInfosSocialesViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView, System.Nullable<bool>> EstTenuSurIsapayeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosSociales, EntrepriseDescriptionInfosSocialesView, System.Nullable<bool>>("EstTenuSurIsapaye");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstTenuSurIsapaye {
            get {
                return base.GetValue<System.Nullable<bool>>(EstTenuSurIsapayeProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstTenuSurIsapayeProperty, value);
            }
        }
    }
}
