namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamFeuilTrv {
    using Lanlavik;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    
    
    public class VersionFeuilTrvView : EntityViewBase<VersionFeuilTrv> {
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<VersionFeuilTrv, VersionFeuilTrvView> 
                VersionFeuilTrvViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.Guid> 
                IdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string> 
                NumeroProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.Guid> 
                PerimetreIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, StatutVersionProgTravail> 
                StatutProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string> 
                AideProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView> 
                InfoEditionProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView> 
                InfoTableurProperty;
        
        static VersionFeuilTrvView() {
            VersionFeuilTrvViewInstance = new EntityInstanceProperty<VersionFeuilTrv, VersionFeuilTrvView>();
            IdProperty = new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.Guid>("Id");
            NumeroProperty = new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string>("Numero");
            PerimetreIdProperty = new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, System.Guid>("PerimetreId");
            StatutProperty = new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, StatutVersionProgTravail>("Statut");
            AideProperty = new EntityValueProperty<VersionFeuilTrv, VersionFeuilTrvView, string>("Aide");
            InfoEditionProperty = new EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvEdition, InfoVersionFeuilTrvEditionView>("InfoEdition");
            InfoTableurProperty = new EntityReferenceProperty<VersionFeuilTrv, VersionFeuilTrvView, InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView>("InfoTableur");
        }
        
        public string LibellePerimetre {
            get {
                BusinessResult<string> ret = Module.InstanceFor(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(this.PerimetreId);
                this.CheckBusinessResult(ret);
                if (ret.IsSuccess && ret.Value != null) {
                    return ret.Value;
                }
                return string.Empty;
            }
        }
        
        [Lanlavik.Data.DependOnAttribute("Statut")]
        public RightType VersionRightType {
            get {
                // Seulement lecture par défaut
                RightType _droitFonctionnel = RightType.ReadOnly;
                // Si le statut est modifiable dans l'application
                if (FeuilTrvRules.EstVersionFeuilleModifiableSelonStatut(this.Statut)) {
                    _droitFonctionnel = RightType.Update;
                }
                return _droitFonctionnel;
            }
        }
        
        [Lanlavik.Data.DependOnAttribute("Statut")]
        public RightType DroitPassageStatutEnCours {
            get {
                if (FeuilTrvRules.PeutPasserAuStatutEnCours(this.Statut) == false) {
                    return Lanlavik.Rights.RightType.ReadOnly;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        [Lanlavik.Data.DependOnAttribute("Statut")]
        public RightType DroitPassageStatutEnTest {
            get {
                if (FeuilTrvRules.PeutPasserAuStatutEnTest(this.Statut) == false) {
                    return Lanlavik.Rights.RightType.ReadOnly;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        [Lanlavik.Data.DependOnAttribute("Statut")]
        public RightType DroitPassageStatutEnProduction {
            get {
                if (FeuilTrvRules.PeutPasserAuStatutEnProduction(this.Statut) == false) {
                    return Lanlavik.Rights.RightType.ReadOnly;
                }
                return Lanlavik.Rights.RightType.Update;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return this.GetValue(IdProperty);
            }
            set {
                this.SetValue(IdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Numero {
            get {
                return this.GetValue(NumeroProperty);
            }
            set {
                this.SetValue(NumeroProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId {
            get {
                return this.GetValue(PerimetreIdProperty);
            }
            set {
                this.SetValue(PerimetreIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public StatutVersionProgTravail Statut {
            get {
                return this.GetValue(StatutProperty);
            }
            set {
                this.SetValue(StatutProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Aide {
            get {
                return this.GetValue(AideProperty);
            }
            set {
                this.SetValue(AideProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfoVersionFeuilTrvEditionView InfoEdition {
            get {
                return this.GetValue(InfoEditionProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfoVersionFeuilTrvTableurView InfoTableur {
            get {
                return this.GetValue(InfoTableurProperty);
            }
        }
        
        public VersionFeuilTrvView() {
        }
    }
}
