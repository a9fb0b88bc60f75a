namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC {
    
    
    public class EntrepriseDescriptionInfosFiscalesView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales> {
        
        /// <summary>
        /// Propriété instance pour la l'entité principale.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView> EntrepriseDescriptionInfosFiscalesViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> RegimeFiscalTVACodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("RegimeFiscalTVACode");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>> OptionRegimeFiscalIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>("OptionRegimeFiscalId");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>> EstEntrepriseRelevantDGEProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>>("EstEntrepriseRelevantDGE");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> CodeCDIProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("CodeCDI");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> CodeServiceImpotsProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("CodeServiceImpots");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, System.Nullable<System.DateTime>> DatePassageReelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, System.Nullable<System.DateTime>>("DatePassageReel");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>> EstSoumisISProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>>("EstSoumisIS");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> CleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("Cle");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> NumeroDeDossierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("NumeroDeDossier");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string> SIEProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, string>("SIE");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>> EstIntegrationFiscaleActiveProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, System.Nullable<bool>>("EstIntegrationFiscaleActive");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView> IntegrationFiscaleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Tiers.EntrepriseDescriptionInfosFiscales, EntrepriseDescriptionInfosFiscalesView, Lanlavik.CFGIP.General.Tiers.IntegrationFiscale, Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView>("IntegrationFiscale");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string RegimeFiscalTVACode {
            get {
                return base.GetValue<string>(RegimeFiscalTVACodeProperty);
            }
            set {
                base.SetValue<string>(RegimeFiscalTVACodeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption> OptionRegimeFiscalId {
            get {
                return base.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(OptionRegimeFiscalIdProperty);
            }
            set {
                base.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(OptionRegimeFiscalIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEntrepriseRelevantDGE {
            get {
                return base.GetValue<System.Nullable<bool>>(EstEntrepriseRelevantDGEProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstEntrepriseRelevantDGEProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeCDI {
            get {
                return base.GetValue<string>(CodeCDIProperty);
            }
            set {
                base.SetValue<string>(CodeCDIProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeServiceImpots {
            get {
                return base.GetValue<string>(CodeServiceImpotsProperty);
            }
            set {
                base.SetValue<string>(CodeServiceImpotsProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DatePassageReel {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DatePassageReelProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DatePassageReelProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSoumisIS {
            get {
                return base.GetValue<System.Nullable<bool>>(EstSoumisISProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstSoumisISProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Cle {
            get {
                return base.GetValue<string>(CleProperty);
            }
            set {
                base.SetValue<string>(CleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroDeDossier {
            get {
                return base.GetValue<string>(NumeroDeDossierProperty);
            }
            set {
                base.SetValue<string>(NumeroDeDossierProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string SIE {
            get {
                return base.GetValue<string>(SIEProperty);
            }
            set {
                base.SetValue<string>(SIEProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstIntegrationFiscaleActive {
            get {
                return base.GetValue<System.Nullable<bool>>(EstIntegrationFiscaleActiveProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstIntegrationFiscaleActiveProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView IntegrationFiscale {
            get {
                return base.GetValue<Lanlavik.CFGIP.General.Tiers.IntegrationFiscaleView>(IntegrationFiscaleProperty);
            }
        }
    }
}
