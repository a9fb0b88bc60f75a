namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views {
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;
    using System.CodeDom.Compiler;
    
    public class EntrepriseDescriptionInfosTVAView : EntityViewBase<EntrepriseDescriptionInfosTVA> {
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView> EntrepriseDescriptionInfosTVAViewInstance;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<RegimeDeclarationTVA>> RegimeDeclarationTVAIdProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>> OptionAssujetissementIdProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeDeclarationTVA>> TypeDeclarationTVAIdProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>> OptionRegimeDeclarationTVAProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<RealisationDeclarationTVA>> RealisationDeclarationTVAIdProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>> OptionExigibiliteIdProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<PeriodiciteTVA>> PeriodiciteTVAIdProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeExigibiliteTVA>> ExigibiliteTVAIdProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<InformationAssujetissement>> InformationAssujetissementIdProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>> OptionPeriodiciteIdProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> AssujetissementDateDebutProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> AssujetissementDateFinProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> RegimeDeclarationTVADateDebutProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> RegimeDeclarationTVADateFinProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> ExigibiliteDateDebutProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> ExigibiliteDateFinProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> PeriodiciteDateDebutProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>> PeriodiciteDateFinProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, string> JourLimiteDepotProperty;
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<bool>> EstApplicationProrataDeductionTVAProperty;
        
        static EntrepriseDescriptionInfosTVAView() {
            EntrepriseDescriptionInfosTVAViewInstance = new EntityInstanceProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView>();
            RegimeDeclarationTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<RegimeDeclarationTVA>>("RegimeDeclarationTVAId");
            OptionAssujetissementIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>>("OptionAssujetissementId");
            TypeDeclarationTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeDeclarationTVA>>("TypeDeclarationTVAId");
            OptionRegimeDeclarationTVAProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>>("OptionRegimeDeclarationTVA");
            RealisationDeclarationTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<RealisationDeclarationTVA>>("RealisationDeclarationTVAId");
            OptionExigibiliteIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>>("OptionExigibiliteId");
            PeriodiciteTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<PeriodiciteTVA>>("PeriodiciteTVAId");
            ExigibiliteTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeExigibiliteTVA>>("ExigibiliteTVAId");
            InformationAssujetissementIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<InformationAssujetissement>>("InformationAssujetissementId");
            OptionPeriodiciteIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<TypeChoixOption>>("OptionPeriodiciteId");
            AssujetissementDateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("AssujetissementDateDebut");
            AssujetissementDateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("AssujetissementDateFin");
            RegimeDeclarationTVADateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("RegimeDeclarationTVADateDebut");
            RegimeDeclarationTVADateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("RegimeDeclarationTVADateFin");
            ExigibiliteDateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("ExigibiliteDateDebut");
            ExigibiliteDateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("ExigibiliteDateFin");
            PeriodiciteDateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("PeriodiciteDateDebut");
            PeriodiciteDateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<DateTime>>("PeriodiciteDateFin");
            JourLimiteDepotProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, string>("JourLimiteDepot");
            EstApplicationProrataDeductionTVAProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<bool>>("EstApplicationProrataDeductionTVA");
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<RegimeDeclarationTVA> RegimeDeclarationTVAId {
            get {
                return this.GetValue<System.Nullable<RegimeDeclarationTVA>>(RegimeDeclarationTVAIdProperty);
            }
            set {
                this.SetValue<System.Nullable<RegimeDeclarationTVA>>(RegimeDeclarationTVAIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeChoixOption> OptionAssujetissementId {
            get {
                return this.GetValue<System.Nullable<TypeChoixOption>>(OptionAssujetissementIdProperty);
            }
            set {
                this.SetValue<System.Nullable<TypeChoixOption>>(OptionAssujetissementIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeDeclarationTVA> TypeDeclarationTVAId {
            get {
                return this.GetValue<System.Nullable<TypeDeclarationTVA>>(TypeDeclarationTVAIdProperty);
            }
            set {
                this.SetValue<System.Nullable<TypeDeclarationTVA>>(TypeDeclarationTVAIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeChoixOption> OptionRegimeDeclarationTVA {
            get {
                return this.GetValue<System.Nullable<TypeChoixOption>>(OptionRegimeDeclarationTVAProperty);
            }
            set {
                this.SetValue<System.Nullable<TypeChoixOption>>(OptionRegimeDeclarationTVAProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<RealisationDeclarationTVA> RealisationDeclarationTVAId {
            get {
                return this.GetValue<System.Nullable<RealisationDeclarationTVA>>(RealisationDeclarationTVAIdProperty);
            }
            set {
                this.SetValue<System.Nullable<RealisationDeclarationTVA>>(RealisationDeclarationTVAIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeChoixOption> OptionExigibiliteId {
            get {
                return this.GetValue<System.Nullable<TypeChoixOption>>(OptionExigibiliteIdProperty);
            }
            set {
                this.SetValue<System.Nullable<TypeChoixOption>>(OptionExigibiliteIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<PeriodiciteTVA> PeriodiciteTVAId {
            get {
                return this.GetValue<System.Nullable<PeriodiciteTVA>>(PeriodiciteTVAIdProperty);
            }
            set {
                this.SetValue<System.Nullable<PeriodiciteTVA>>(PeriodiciteTVAIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeExigibiliteTVA> ExigibiliteTVAId {
            get {
                return this.GetValue<System.Nullable<TypeExigibiliteTVA>>(ExigibiliteTVAIdProperty);
            }
            set {
                this.SetValue<System.Nullable<TypeExigibiliteTVA>>(ExigibiliteTVAIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<InformationAssujetissement> InformationAssujetissementId {
            get {
                return this.GetValue<System.Nullable<InformationAssujetissement>>(InformationAssujetissementIdProperty);
            }
            set {
                this.SetValue<System.Nullable<InformationAssujetissement>>(InformationAssujetissementIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<TypeChoixOption> OptionPeriodiciteId {
            get {
                return this.GetValue<System.Nullable<TypeChoixOption>>(OptionPeriodiciteIdProperty);
            }
            set {
                this.SetValue<System.Nullable<TypeChoixOption>>(OptionPeriodiciteIdProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> AssujetissementDateDebut {
            get {
                return this.GetValue<System.Nullable<DateTime>>(AssujetissementDateDebutProperty);
            }
            set {
                this.SetValue<System.Nullable<DateTime>>(AssujetissementDateDebutProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> AssujetissementDateFin {
            get {
                return this.GetValue<System.Nullable<DateTime>>(AssujetissementDateFinProperty);
            }
            set {
                this.SetValue<System.Nullable<DateTime>>(AssujetissementDateFinProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> RegimeDeclarationTVADateDebut {
            get {
                return this.GetValue<System.Nullable<DateTime>>(RegimeDeclarationTVADateDebutProperty);
            }
            set {
                this.SetValue<System.Nullable<DateTime>>(RegimeDeclarationTVADateDebutProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> RegimeDeclarationTVADateFin {
            get {
                return this.GetValue<System.Nullable<DateTime>>(RegimeDeclarationTVADateFinProperty);
            }
            set {
                this.SetValue<System.Nullable<DateTime>>(RegimeDeclarationTVADateFinProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> ExigibiliteDateDebut {
            get {
                return this.GetValue<System.Nullable<DateTime>>(ExigibiliteDateDebutProperty);
            }
            set {
                this.SetValue<System.Nullable<DateTime>>(ExigibiliteDateDebutProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> ExigibiliteDateFin {
            get {
                return this.GetValue<System.Nullable<DateTime>>(ExigibiliteDateFinProperty);
            }
            set {
                this.SetValue<System.Nullable<DateTime>>(ExigibiliteDateFinProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> PeriodiciteDateDebut {
            get {
                return this.GetValue<System.Nullable<DateTime>>(PeriodiciteDateDebutProperty);
            }
            set {
                this.SetValue<System.Nullable<DateTime>>(PeriodiciteDateDebutProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<DateTime> PeriodiciteDateFin {
            get {
                return this.GetValue<System.Nullable<DateTime>>(PeriodiciteDateFinProperty);
            }
            set {
                this.SetValue<System.Nullable<DateTime>>(PeriodiciteDateFinProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string JourLimiteDepot {
            get {
                return this.GetValue<string>(JourLimiteDepotProperty);
            }
            set {
                this.SetValue<string>(JourLimiteDepotProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstApplicationProrataDeductionTVA {
            get {
                return this.GetValue<System.Nullable<bool>>(EstApplicationProrataDeductionTVAProperty);
            }
            set {
                this.SetValue<System.Nullable<bool>>(EstApplicationProrataDeductionTVAProperty, value);
            }
        }
    }
}
