using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// View permettant la gestion de l'intégralité de l'EntrepriseDescriptionInfosTVA.
    /// </summary>
    public class EntrepriseDescriptionInfosTVAView : EntityViewBase<EntrepriseDescriptionInfosTVA>
    {
        /// <summary>
        /// Instance de la propriété entité (utilisable dans le XAML).
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView> EntrepriseDescriptionInfosTVAViewInstance = new EntityInstanceProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView>();
        /// <summary>
        /// Description de la propriété RegimeDeclarationTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeDeclarationTVA>> RegimeDeclarationTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeDeclarationTVA>>("RegimeDeclarationTVAId");

        /// <summary>
        /// Description de la propriété OptionAssujetissementId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>> OptionAssujetissementIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>("OptionAssujetissementId");

        /// <summary>
        /// Description de la propriété TypeDeclarationTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDeclarationTVA>> TypeDeclarationTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDeclarationTVA>>("TypeDeclarationTVAId");

        /// <summary>
        /// Description de la propriété OptionRegimeDeclarationTVA.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>> OptionRegimeDeclarationTVAProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>("OptionRegimeDeclarationTVA");

        /// <summary>
        /// Description de la propriété RealisationDeclarationTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RealisationDeclarationTVA>> RealisationDeclarationTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RealisationDeclarationTVA>>("RealisationDeclarationTVAId");

        /// <summary>
        /// Description de la propriété OptionExigibiliteId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>> OptionExigibiliteIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>("OptionExigibiliteId");

        /// <summary>
        /// Description de la propriété PeriodiciteTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>> PeriodiciteTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>>("PeriodiciteTVAId");

        /// <summary>
        /// Description de la propriété ExigibiliteTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>> ExigibiliteTVAIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>>("ExigibiliteTVAId");

        /// <summary>
        /// Description de la propriété InformationAssujetissementId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>> InformationAssujetissementIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>>("InformationAssujetissementId");

        /// <summary>
        /// Description de la propriété OptionPeriodiciteId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>> OptionPeriodiciteIdProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>("OptionPeriodiciteId");

        /// <summary>
        /// Description de la propriété AssujetissementDateDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>> AssujetissementDateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>>("AssujetissementDateDebut");

        /// <summary>
        /// Description de la propriété AssujetissementDateFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>> AssujetissementDateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>>("AssujetissementDateFin");

        /// <summary>
        /// Description de la propriété RegimeDeclarationTVADateDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>> RegimeDeclarationTVADateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>>("RegimeDeclarationTVADateDebut");

        /// <summary>
        /// Description de la propriété RegimeDeclarationTVADateFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>> RegimeDeclarationTVADateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>>("RegimeDeclarationTVADateFin");

        /// <summary>
        /// Description de la propriété ExigibiliteDateDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>> ExigibiliteDateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>>("ExigibiliteDateDebut");

        /// <summary>
        /// Description de la propriété ExigibiliteDateFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>> ExigibiliteDateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>>("ExigibiliteDateFin");

        /// <summary>
        /// Description de la propriété PeriodiciteDateDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>> PeriodiciteDateDebutProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>>("PeriodiciteDateDebut");

        /// <summary>
        /// Description de la propriété PeriodiciteDateFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>> PeriodiciteDateFinProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<System.DateTime>>("PeriodiciteDateFin");

        /// <summary>
        /// Description de la propriété JourLimiteDepot.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, string> JourLimiteDepotProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, string>("JourLimiteDepot");

        /// <summary>
        /// Description de la propriété EstApplicationProrataDeductionTVA.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<bool>> EstApplicationProrataDeductionTVAProperty = new EntityValueProperty<EntrepriseDescriptionInfosTVA, EntrepriseDescriptionInfosTVAView, System.Nullable<bool>>("EstApplicationProrataDeductionTVA");

        /// <summary>
        /// Obtient ou définit la valeur de la propriété RegimeDeclarationTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeDeclarationTVA> RegimeDeclarationTVAId
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeDeclarationTVA>>(RegimeDeclarationTVAIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeDeclarationTVA>>(RegimeDeclarationTVAIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété OptionAssujetissementId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption> OptionAssujetissementId
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(OptionAssujetissementIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(OptionAssujetissementIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété TypeDeclarationTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDeclarationTVA> TypeDeclarationTVAId
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDeclarationTVA>>(TypeDeclarationTVAIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDeclarationTVA>>(TypeDeclarationTVAIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété OptionRegimeDeclarationTVA.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption> OptionRegimeDeclarationTVA
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(OptionRegimeDeclarationTVAProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(OptionRegimeDeclarationTVAProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété RealisationDeclarationTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RealisationDeclarationTVA> RealisationDeclarationTVAId
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RealisationDeclarationTVA>>(RealisationDeclarationTVAIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RealisationDeclarationTVA>>(RealisationDeclarationTVAIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété OptionExigibiliteId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption> OptionExigibiliteId
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(OptionExigibiliteIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(OptionExigibiliteIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété PeriodiciteTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodiciteTVAId
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>>(PeriodiciteTVAIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>>(PeriodiciteTVAIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété ExigibiliteTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA> ExigibiliteTVAId
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>>(ExigibiliteTVAIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>>(ExigibiliteTVAIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété InformationAssujetissementId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement> InformationAssujetissementId
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>>(InformationAssujetissementIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>>(InformationAssujetissementIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété OptionPeriodiciteId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption> OptionPeriodiciteId
        {
            get
            {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(OptionPeriodiciteIdProperty);
            }
            set
            {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeChoixOption>>(OptionPeriodiciteIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété AssujetissementDateDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> AssujetissementDateDebut
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(AssujetissementDateDebutProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(AssujetissementDateDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété AssujetissementDateFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> AssujetissementDateFin
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(AssujetissementDateFinProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(AssujetissementDateFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété RegimeDeclarationTVADateDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> RegimeDeclarationTVADateDebut
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(RegimeDeclarationTVADateDebutProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(RegimeDeclarationTVADateDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété RegimeDeclarationTVADateFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> RegimeDeclarationTVADateFin
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(RegimeDeclarationTVADateFinProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(RegimeDeclarationTVADateFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété ExigibiliteDateDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> ExigibiliteDateDebut
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(ExigibiliteDateDebutProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(ExigibiliteDateDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété ExigibiliteDateFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> ExigibiliteDateFin
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(ExigibiliteDateFinProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(ExigibiliteDateFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété PeriodiciteDateDebut.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> PeriodiciteDateDebut
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(PeriodiciteDateDebutProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(PeriodiciteDateDebutProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété PeriodiciteDateFin.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<System.DateTime> PeriodiciteDateFin
        {
            get
            {
                return this.GetValue<System.Nullable<System.DateTime>>(PeriodiciteDateFinProperty);
            }
            set
            {
                this.SetValue<System.Nullable<System.DateTime>>(PeriodiciteDateFinProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété JourLimiteDepot.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public string JourLimiteDepot
        {
            get
            {
                return this.GetValue<string>(JourLimiteDepotProperty);
            }
            set
            {
                this.SetValue<string>(JourLimiteDepotProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété EstApplicationProrataDeductionTVA.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<bool> EstApplicationProrataDeductionTVA
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(EstApplicationProrataDeductionTVAProperty);
            }
            set
            {
                this.SetValue<System.Nullable<bool>>(EstApplicationProrataDeductionTVAProperty, value);
            }
        }
    }
}
