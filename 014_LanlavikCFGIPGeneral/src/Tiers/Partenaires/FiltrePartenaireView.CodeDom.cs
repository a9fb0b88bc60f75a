using System.CodeDom;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.CFGIP.General.Tiers.Partenaires {
    public partial class FiltrePartenaireView
        : EntityViewBase<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire> {
        public FiltrePartenaireView() {
        }
        static FiltrePartenaireView() {
            FiltrePartenaireViewInstance = new EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView>();
            TypePartenaireProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire>>("TypePartenaire");
            NomProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView, string>("Nom");
            TelephoneProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView, string>("Telephone");
            CPVilleProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView, string>("CPVille");
            EstPartenairesActifsProperty = new EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView, System.Nullable<bool>>("EstPartenairesActifs");
            TelephoneProperty.MaxLength = 15;
        }
        /// <summary>
        /// Accesseur à la propriété TypePartenaire du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire>> TypePartenaireProperty;
        /// <summary>
        /// Accesseur à la propriété Nom du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView, string> NomProperty;
        /// <summary>
        /// Accesseur à la propriété telephone du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView, string> TelephoneProperty;
        /// <summary>
        /// Accesseur à la propriété CPVille du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView, string> CPVilleProperty;
        /// <summary>
        /// Accesseur à la propriété EstPartenairesActifs du modèle encapsulé
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView, System.Nullable<bool>> EstPartenairesActifsProperty;
        /// <summary>
        /// Accesseur à la vue associée au modèle
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaire, Lanlavik.CFGIP.General.Tiers.Partenaires.FiltrePartenaireView> FiltrePartenaireViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire> TypePartenaire {
            get {
                return this.GetValue(TypePartenaireProperty);
            }
            set {
                this.SetValue(TypePartenaireProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Nom {
            get {
                return this.GetValue(NomProperty);
            }
            set {
                this.SetValue(NomProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string Telephone {
            get {
                return this.GetValue(TelephoneProperty);
            }
            set {
                this.SetValue(TelephoneProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string CPVille {
            get {
                return this.GetValue(CPVilleProperty);
            }
            set {
                this.SetValue(CPVilleProperty, value);
            }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> EstPartenairesActifs {
            get {
                return this.GetValue(EstPartenairesActifsProperty);
            }
            set {
                this.SetValue(EstPartenairesActifsProperty, value);
            }
        }
    }
}
