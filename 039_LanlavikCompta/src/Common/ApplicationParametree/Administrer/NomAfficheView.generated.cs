namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Linq.Expressions;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    
    /// <summary>
    /// Description de NomAfficheView.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public partial class NomAfficheView : EntityViewBase<NomAffiche>
    {
                
        /// <summary>Référence à l'instance courante de NomAffiche.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<NomAffiche, NomAfficheView> NomAfficheViewInstance = new EntityInstanceProperty<NomAffiche, NomAfficheView>();
        
        /// <summary>Propriété Id.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NomAffiche, NomAfficheView, System.Guid> IdProperty = new EntityValueProperty<NomAffiche, NomAfficheView, System.Guid>("Id");
        
        /// <summary>Propriété ElementId.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NomAffiche, NomAfficheView, System.Guid> ElementIdProperty = new EntityValueProperty<NomAffiche, NomAfficheView, System.Guid>("ElementId");

        /// <summary>Propriété InfoBulle.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NomAffiche, NomAfficheView, string> InfoBulleProperty = new EntityValueProperty<NomAffiche, NomAfficheView, string>("InfoBulle");
        
        /// <summary>Propriété PerimetreId.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NomAffiche, NomAfficheView, System.Guid> PerimetreIdProperty = new EntityValueProperty<NomAffiche, NomAfficheView, System.Guid>("PerimetreId");
        
        /// <summary>Propriété Titre.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NomAffiche, NomAfficheView, string> TitreProperty = new EntityValueProperty<NomAffiche, NomAfficheView, string>("Titre");
        
        /// <summary>Propriété TypeNomAffiche.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NomAffiche, NomAfficheView, EnumTypeNomAffiche> TypeNomAfficheProperty = new EntityValueProperty<NomAffiche, NomAfficheView, EnumTypeNomAffiche>("TypeNomAffiche");

        static NomAfficheView()
        {
            NomAfficheViewInstance.SetDefaultValues += NomAfficheViewInstance_SetDefaultValues;
        }
        
        /// <summary>Définit les valeurs par défaut pour la création de nouveaux nom d'élément d'affichage.</summary>
        /// <param name="sender">Source de l'événement.</param>
        /// <param name="e">Arguments de l'événement.</param>
        private static void NomAfficheViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<NomAffiche, NomAfficheView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
            e.NewEntity.PerimetreId = (Guid)ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
        }

        /// <summary>Référence à la valeur de la propriété Id.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété ElementId.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ElementId
        {
            get
            {
                return GetValue(ElementIdProperty);
            }
            set
            {
                SetValue(ElementIdProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété InfoBulle.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string InfoBulle
        {
            get
            {
                return GetValue(InfoBulleProperty);
            }
            set
            {
                SetValue(InfoBulleProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété PerimetreId.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return GetValue(PerimetreIdProperty);
            }
            set
            {
                SetValue(PerimetreIdProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété Titre.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Titre
        {
            get
            {
                return GetValue(TitreProperty);
            }
            set
            {
                SetValue(TitreProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété TypeNomAffiche.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeNomAffiche TypeNomAffiche
        {
            get
            {
                return GetValue(TypeNomAfficheProperty);
            }
            set
            {
                SetValue(TypeNomAfficheProperty, value);
            }
        }
    }
}
