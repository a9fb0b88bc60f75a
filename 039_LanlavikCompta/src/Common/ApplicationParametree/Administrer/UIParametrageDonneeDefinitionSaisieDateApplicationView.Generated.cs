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
    /// Database UIParametrageDonneeDefinitionSaisieDateApplication View.
    /// </summary>
    public class UIParametrageDonneeDefinitionSaisieDateApplicationView : EntityViewBase<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication>
    {
        /// <summary>
        /// Describes the view member <see cref="DateFinApplication"/>.
        /// </summary>
        public static readonly ViewBase<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication>.ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, System.Nullable<System.DateTime>> DateFinApplicationProperty = new ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, System.Nullable<System.DateTime>>("DateFinApplication");
        
        /// <summary>
        /// Describes the view member <see cref="DateDebutApplicationPourAffichage"/>.
        /// </summary>
        public static readonly ViewBase<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication>.ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, System.Nullable<System.DateTime>> DateDebutApplicationPourAffichageProperty = new ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, System.Nullable<System.DateTime>>("DateDebutApplicationPourAffichage");
        
        /// <summary>
        /// Describes the view member <see cref="DroitModificationDateApplication"/>.
        /// </summary>
        public static readonly ViewBase<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication>.ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, Lanlavik.Rights.RightType> DroitModificationDateApplicationProperty = new ViewValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, Lanlavik.Rights.RightType>("DroitModificationDateApplication", Lanlavik.Rights.RightType.Hidden);

        /// <summary>
        /// Describes the view member <see cref="UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView> UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance = new EntityInstanceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView>();

        /// <summary>
        /// Describes the view member <see cref="DonneeSaisieParametrage"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrageView> DonneeSaisieParametrageProperty = new EntityReferenceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrageView>("DonneeSaisieParametrage");
        
        /// <summary>
        /// Describes the view member <see cref="TypeDonnee"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee> TypeDonneeProperty = new EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee>("TypeDonnee");
        
        /// <summary>
        /// Describes the view member <see cref="Format"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, string> FormatProperty = new EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, string>("Format");
        
        /// <summary>
        /// Describes the view member <see cref="TypeDateApplication"/>.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication> TypeDateApplicationProperty = new EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDateApplication>("TypeDateApplication");

        /// <summary>
        /// Initializes the <see cref="UIParametrageDonneeDefinitionSaisieDateApplicationView"/> class.
        /// </summary>
        static UIParametrageDonneeDefinitionSaisieDateApplicationView()
        {
            UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance.SetDefaultValues += UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance_SetDefaultValues;
        }

        /// <summary>
        /// Set default values event handler.
        /// </summary>
        private static void UIParametrageDonneeDefinitionSaisieDateApplicationViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplication, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.UIParametrageDonneeDefinitionSaisieDateApplicationView> e)
        {
            e.NewEntity.DonneeSaisieParametrage = new global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrage();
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
        /// Gets visibilité colonne texte enrichi property value.
        /// </summary>
        /// <value>Description non disponible.</value>
        public bool EstVisibleColonneTextEnrichi
        {
            get
            {
                return TypeDonnee == global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.TextEnrichi;
            }
        }

        /// <summary>
        /// Gets visibilité colonne string property value.
        /// </summary>
        /// <value>Description non disponible.</value>
        public bool EstVisibleColonneString
        {
            get
            {
                return TypeDonnee == global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.String;
            }
        }

        /// <summary>
        /// Gets visibilité colonne bool property value.
        /// </summary>
        /// <value>Description non disponible.</value>
        public bool EstVisibleColonneBool
        {
            get
            {
                return TypeDonnee == global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.Bool;
            }
        }

        /// <summary>
        /// Gets visibilité colonne date property value.
        /// </summary>
        /// <value>Description non disponible.</value>
        public bool EstVisibleColonneDate
        {
            get
            {
                return TypeDonnee == global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.Date || TypeDonnee == global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.DateTime;
            }
        }

        /// <summary>
        /// Gets visibilité colonne decimale property value.
        /// </summary>
        /// <value>Description non disponible.</value>
        public bool EstVisibleColonneDecimale
        {
            get
            {
                return TypeDonnee == global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.Decimal || TypeDonnee == global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.Entier || TypeDonnee == global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee.Decimal;
            }
        }
        
        /// <summary>
        /// Gets the DonneeSaisieParametrage entity view.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.DonneeSaisieParametrageView DonneeSaisieParametrage
        {
            get
            {
                return this.GetValue(DonneeSaisieParametrageProperty);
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
