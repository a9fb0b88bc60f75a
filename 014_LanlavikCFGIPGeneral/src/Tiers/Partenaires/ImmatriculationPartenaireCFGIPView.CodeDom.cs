using System.CodeDom;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.CFGIP.General.Tiers.Partenaires {
    public partial class ImmatriculationPartenaireCFGIPView
        : EntityViewBase<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP> {
        public ImmatriculationPartenaireCFGIPView() {
            CodeBanqueProperty.MaxLength = 5;
            CodeBanqueProperty.FilterChar = "0123456789";
            NumeroConventionProperty.MaxLength = 10;
        }
        static ImmatriculationPartenaireCFGIPView() {
            ImmatriculationPartenaireCFGIPViewInstance = new EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView>();
            NumeroAgrementProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, string>("NumeroAgrement");
            DateAgrementProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<System.DateTime>>("DateAgrement");
            CodeBanqueProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, string>("CodeBanque");
            VisaFiscalProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<bool>>("VisaFiscal");
            IncrementationAutoNumeroRegistreProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<bool>>("IncrementationAutoNumeroRegistre");
            ControleChronologieRegistreProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<bool>>("ControleChronologieRegistre");
            IncrementationAutoNumerosAttestationProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<bool>>("IncrementationAutoNumerosAttestation");
            NumeroConventionProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, string>("NumeroConvention");
            DateConventionProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<System.DateTime>>("DateConvention");
            ListeCompteurAttestationProperty = new EntityListProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, Lanlavik.CFGIP.General.Tiers.Partenaires.CompteurAttestationVisaFiscal, Lanlavik.CFGIP.General.Tiers.Partenaires.CompteurAttestationVisaFiscalView>("ListeCompteurAttestation");
            VisaFiscalProperty.Changed += new System.EventHandler<Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<bool>>>(VisaFiscalProperty_Changed);
        }
        /// <summary>
        /// Accesseur à la propriété NumeroAgrement du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, string> NumeroAgrementProperty;
        /// <summary>
        /// Accesseur à la propriété DateAgrement du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<System.DateTime>> DateAgrementProperty;
        /// <summary>
        /// Accesseur à la propriété CodeBanque du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, string> CodeBanqueProperty;
        /// <summary>
        /// Accesseur à la propriété VisaFiscal du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<bool>> VisaFiscalProperty;
        /// <summary>
        /// Accesseur à la propriété IncrementationAutoNumeroRegistre du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<bool>> IncrementationAutoNumeroRegistreProperty;
        /// <summary>
        /// Accesseur à la propriété ControleChronologieRegistre du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<bool>> ControleChronologieRegistreProperty;
        /// <summary>
        /// Accesseur à la propriété IncrementationAutoNumerosAttestation du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<bool>> IncrementationAutoNumerosAttestationProperty;
        /// <summary>
        /// Accesseur à la propriété NumeroConvention du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, string> NumeroConventionProperty;
        /// <summary>
        /// Accesseur à la propriété DateConvention du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, System.Nullable<System.DateTime>> DateConventionProperty;
        /// <summary>
        /// Accesseur à la propriété ListeCompteurAttestation du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityListProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView, Lanlavik.CFGIP.General.Tiers.Partenaires.CompteurAttestationVisaFiscal, Lanlavik.CFGIP.General.Tiers.Partenaires.CompteurAttestationVisaFiscalView> ListeCompteurAttestationProperty;
        /// <summary>
        /// Accesseur à la vue associée au modèle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIP, Lanlavik.CFGIP.General.Tiers.Partenaires.ImmatriculationPartenaireCFGIPView> ImmatriculationPartenaireCFGIPViewInstance;
        private static void VisaFiscalProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ImmatriculationPartenaireCFGIP, ImmatriculationPartenaireCFGIPView, System.Nullable<bool>> e) {
            if (e.CurrentValue.HasValue) {
                if (!e.CurrentValue.Value) {
                    e.EntityView.IncrementationAutoNumeroRegistre = false;
                    e.EntityView.ControleChronologieRegistre = false;
                }
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NumeroAgrement {
            get {
                return this.GetValue(NumeroAgrementProperty);
            }
            set {
                this.SetValue(NumeroAgrementProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateAgrement {
            get {
                return this.GetValue(DateAgrementProperty);
            }
            set {
                this.SetValue(DateAgrementProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CodeBanque {
            get {
                return this.GetValue(CodeBanqueProperty);
            }
            set {
                this.SetValue(CodeBanqueProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> VisaFiscal {
            get {
                return this.GetValue(VisaFiscalProperty);
            }
            set {
                this.SetValue(VisaFiscalProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> IncrementationAutoNumeroRegistre {
            get {
                return this.GetValue(IncrementationAutoNumeroRegistreProperty);
            }
            set {
                this.SetValue(IncrementationAutoNumeroRegistreProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> ControleChronologieRegistre {
            get {
                return this.GetValue(ControleChronologieRegistreProperty);
            }
            set {
                this.SetValue(ControleChronologieRegistreProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> IncrementationAutoNumerosAttestation {
            get {
                return this.GetValue(IncrementationAutoNumerosAttestationProperty);
            }
            set {
                this.SetValue(IncrementationAutoNumerosAttestationProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string NumeroConvention {
            get {
                return this.GetValue(NumeroConventionProperty);
            }
            set {
                this.SetValue(NumeroConventionProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> DateConvention {
            get {
                return this.GetValue(DateConventionProperty);
            }
            set {
                this.SetValue(DateConventionProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Tiers.Partenaires.CompteurAttestationVisaFiscalView> ListeCompteurAttestation {
            get {
                return this.GetValue(ListeCompteurAttestationProperty);
            }
        }
    }
}
