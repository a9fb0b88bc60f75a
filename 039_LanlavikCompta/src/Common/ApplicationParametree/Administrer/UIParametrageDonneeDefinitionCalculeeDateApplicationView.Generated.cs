namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Data;
    using System.Windows;
    using System.Windows.Markup;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Data.Internal;
    
    /// <summary>
    /// Database UIParametrageDonneeDefinitionCalculeeDateApplication View.
    /// </summary>
    public class UIParametrageDonneeDefinitionCalculeeDateApplicationView : EntityViewBase<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication>
    {
        /// <summary>
        /// Describes the view member <see cref="DateFinApplication"/>.
        /// </summary>
        public static readonly ViewBase<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication>.ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, System.Nullable<System.DateTime>> DateFinApplicationProperty = new ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, System.Nullable<System.DateTime>>("DateFinApplication");
        
        /// <summary>
        /// Describes the view member <see cref="DateDebutApplicationPourAffichage"/>.
        /// </summary>
        public static readonly ViewBase<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication>.ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, System.Nullable<System.DateTime>> DateDebutApplicationPourAffichageProperty = new ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, System.Nullable<System.DateTime>>("DateDebutApplicationPourAffichage");
        
        /// <summary>
        /// Describes the view member <see cref="DroitModificationDateApplication"/>.
        /// </summary>
        public static readonly ViewBase<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication>.ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, Lanlavik.Rights.RightType> DroitModificationDateApplicationProperty = new ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, Lanlavik.Rights.RightType>("DroitModificationDateApplication", Lanlavik.Rights.RightType.Hidden);

        /// <summary>
        /// Describes the view member <see cref="UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView> UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance = new EntityInstanceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView>();

        /// <summary>
        /// Describes the view member <see cref="DonneeCalculeeParametrage"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeCalculeeParametrage, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeCalculeeParametrageView> DonneeCalculeeParametrageProperty = new EntityReferenceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeCalculeeParametrage, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeCalculeeParametrageView>("DonneeCalculeeParametrage");
        
        /// <summary>
        /// Describes the view member <see cref="TypeDonnee"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee> TypeDonneeProperty = new EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee>("TypeDonnee");
        
        /// <summary>
        /// Describes the view member <see cref="Format"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, string> FormatProperty = new EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, string>("Format");
        
        /// <summary>
        /// Describes the view member <see cref="TypeDateApplication"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication> TypeDateApplicationProperty = new EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication>("TypeDateApplication");

        /// <summary>
        /// Initializes the <see cref="UIParametrageDonneeDefinitionCalculeeDateApplicationView"/> class.
        /// </summary>
        static UIParametrageDonneeDefinitionCalculeeDateApplicationView()
        {
            UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance.SetDefaultValues += UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance_SetDefaultValues;
        }

        /// <summary>
        /// Set default values event handler.
        /// </summary>
        private static void UIParametrageDonneeDefinitionCalculeeDateApplicationViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionCalculeeDateApplicationView> e)
        {
            e.NewEntity.DonneeCalculeeParametrage = new global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeCalculeeParametrage();
        }

        /// <summary>
        /// Gets or sets the  DateFinApplication property value.
        /// </summary>
        /// <value>Description non disponible.</value>
        public System.Nullable<System.DateTime> DateFinApplication
        {
            get
            {
                return this.GetValue(DateFinApplicationProperty);
            }

            set
            {
                this.SetValue(DateFinApplicationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the  DateDebutApplicationPourAffichage property value.
        /// </summary>
        /// <value>Description non disponible.</value>
        public System.Nullable<System.DateTime> DateDebutApplicationPourAffichage
        {
            get
            {
                return this.GetValue(DateDebutApplicationPourAffichageProperty);
            }

            set
            {
                this.SetValue(DateDebutApplicationPourAffichageProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the  DroitModificationDateApplication property value.
        /// </summary>
        /// <value>Description non disponible.</value>
        public Lanlavik.Rights.RightType DroitModificationDateApplication
        {
            get
            {
                return this.GetValue(DroitModificationDateApplicationProperty);
            }

            set
            {
                this.SetValue(DroitModificationDateApplicationProperty, value);
            }
        }
        
        /// <summary>
        /// Gets the DonneeCalculeeParametrage entity view.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeCalculeeParametrageView DonneeCalculeeParametrage
        {
            get
            {
                return this.GetValue(DonneeCalculeeParametrageProperty);
            }
        }
        
        /// <summary>
        /// Gets or sets the  TypeDonnee property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee TypeDonnee
        {
            get
            {
                return this.GetValue(TypeDonneeProperty);
            }

            set
            {
                this.SetValue(TypeDonneeProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the  Format property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Format
        {
            get
            {
                return this.GetValue(FormatProperty);
            }

            set
            {
                this.SetValue(FormatProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets the  TypeDateApplication property value.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication TypeDateApplication
        {
            get
            {
                return this.GetValue(TypeDateApplicationProperty);
            }

            set
            {
                this.SetValue(TypeDateApplicationProperty, value);
            }
        }
    }
}
