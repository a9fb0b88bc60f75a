namespace Lanlavik.CFGIP.General.Tiers {
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    public class PersonnePhysiqueView : TiersView<PersonnePhysique> {
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<PersonnePhysique, PersonnePhysiqueView> PersonnePhysiqueViewInstance = new EntityInstanceProperty<PersonnePhysique, PersonnePhysiqueView>();
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, System.Nullable<System.DateTime>> DateNaissanceProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, System.Nullable<System.DateTime>>("DateNaissance");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView> DescriptionProperty = new EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView>("Description");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView> PaysNaissanceProperty = new EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView>("PaysNaissance");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> NirProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("Nir");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> CleControleNirProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("CleControleNir");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> PrenomProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("Prenom");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> NomNaissanceProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("NomNaissance");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> CommuneNaissanceProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("CommuneNaissance");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> DepartementNaissanceIdProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("DepartementNaissanceId");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> DepartementNaissanceProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("DepartementNaissance");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, byte[]> PhotoProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, byte[]>("Photo");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe>> SexeProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe>>("Sexe");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> CodeInseeCommuneNaissanceProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("CodeInseeCommuneNaissance");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur, UtilisateurView> UtilisateurProperty = new EntityReferenceProperty<PersonnePhysique, PersonnePhysiqueView, Lanlavik.CFGIP.General.Tiers.Utilisateurs.Utilisateur, UtilisateurView>("Utilisateur");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, System.Nullable<System.DateTime>> DateDecesProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, System.Nullable<System.DateTime>>("DateDeces");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, System.Nullable<System.DateTime>> DateDebutActiviteProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, System.Nullable<System.DateTime>>("DateDebutActivite");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string> NumeroFiscalProperty = new EntityValueProperty<PersonnePhysique, PersonnePhysiqueView, string>("NumeroFiscal");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateNaissance {
            get {
                return this.GetValue<System.Nullable<System.DateTime>>(DateNaissanceProperty);
            }
            set {
                this.SetValue<System.Nullable<System.DateTime>>(DateNaissanceProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public PersonnePhysiqueDescriptionView Description {
            get {
                return this.GetValue<PersonnePhysiqueDescriptionView>(DescriptionProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public PaysView PaysNaissance {
            get {
                return this.GetValue<PaysView>(PaysNaissanceProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Nir {
            get {
                return this.GetValue<string>(NirProperty);
            }
            set {
                this.SetValue<string>(NirProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CleControleNir {
            get {
                return this.GetValue<string>(CleControleNirProperty);
            }
            set {
                this.SetValue<string>(CleControleNirProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Prenom {
            get {
                return this.GetValue<string>(PrenomProperty);
            }
            set {
                this.SetValue<string>(PrenomProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NomNaissance {
            get {
                return this.GetValue<string>(NomNaissanceProperty);
            }
            set {
                this.SetValue<string>(NomNaissanceProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CommuneNaissance {
            get {
                return this.GetValue<string>(CommuneNaissanceProperty);
            }
            set {
                this.SetValue<string>(CommuneNaissanceProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string DepartementNaissanceId {
            get {
                return this.GetValue<string>(DepartementNaissanceIdProperty);
            }
            set {
                this.SetValue<string>(DepartementNaissanceIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string DepartementNaissance {
            get {
                return this.GetValue<string>(DepartementNaissanceProperty);
            }
            set {
                this.SetValue<string>(DepartementNaissanceProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public byte[] Photo {
            get {
                return this.GetValue<byte[]>(PhotoProperty);
            }
            set {
                this.SetValue<byte[]>(PhotoProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe> Sexe {
            get {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe>>(SexeProperty);
            }
            set {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.Sexe>>(SexeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodeInseeCommuneNaissance {
            get {
                return this.GetValue<string>(CodeInseeCommuneNaissanceProperty);
            }
            set {
                this.SetValue<string>(CodeInseeCommuneNaissanceProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public UtilisateurView Utilisateur {
            get {
                return this.GetValue<UtilisateurView>(UtilisateurProperty);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateDeces {
            get {
                return this.GetValue<System.Nullable<System.DateTime>>(DateDecesProperty);
            }
            set {
                this.SetValue<System.Nullable<System.DateTime>>(DateDecesProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateDebutActivite {
            get {
                return this.GetValue<System.Nullable<System.DateTime>>(DateDebutActiviteProperty);
            }
            set {
                this.SetValue<System.Nullable<System.DateTime>>(DateDebutActiviteProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NumeroFiscal {
            get {
                return this.GetValue<string>(NumeroFiscalProperty);
            }
            set {
                this.SetValue<string>(NumeroFiscalProperty, value);
            }
        }
    }
}
