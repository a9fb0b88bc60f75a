namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.Linq.Expressions;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    /// <summary>
    /// Description de ElementGrilleEcranView.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public partial class ElementGrilleEcranView : EntityViewBase<ElementGrilleEcran>
    {
        
        /// <summary>Référence à l'instance courante de ElementGrilleEcran.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ElementGrilleEcran, ElementGrilleEcranView> ElementGrilleEcranViewInstance = new EntityInstanceProperty<ElementGrilleEcran, ElementGrilleEcranView>();
        
        /// <summary>Propriété EcranId.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, System.Guid> EcranIdProperty = new EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, System.Guid>("EcranId");
        
        /// <summary>Propriété Periode.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string> PeriodeProperty = new EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string>("Periode");
        
        /// <summary>Propriété MenuTitre.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string> MenuTitreProperty = new EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string>("MenuTitre");
        
        /// <summary>Propriété ArbreNomSTD.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string> ArbreNomSTDProperty = new EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string>("ArbreNomSTD");
        
        /// <summary>Propriété ArbreNomDOM.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string> ArbreNomDOMProperty = new EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string>("ArbreNomDOM");
        
        /// <summary>Propriété BrancheNomSTD.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string> BrancheNomSTDProperty = new EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string>("BrancheNomSTD");

        /// <summary>Propriété BrancheNomDOM.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string> BrancheNomDOMProperty = new EntityValueProperty<ElementGrilleEcran, ElementGrilleEcranView, string>("BrancheNomDOM");
        
        
        /// <summary>Référence à la valeur de la propriété EcranId.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid EcranId
        {
            get
            {
                return GetValue(EcranIdProperty);
            }
            set
            {
                SetValue(EcranIdProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété Periode.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Periode
        {
            get
            {
                return GetValue(PeriodeProperty);
            }
            set
            {
                SetValue(PeriodeProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété MenuTitre.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string MenuTitre
        {
            get
            {
                return GetValue(MenuTitreProperty);
            }
            set
            {
                SetValue(MenuTitreProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété ArbreNomSTD.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ArbreNomSTD
        {
            get
            {
                return GetValue(ArbreNomSTDProperty);
            }
            set
            {
                SetValue(ArbreNomSTDProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété ArbreNomDOM.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ArbreNomDOM
        {
            get
            {
                return GetValue(ArbreNomDOMProperty);
            }
            set
            {
                SetValue(ArbreNomDOMProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété BrancheNomSTD.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string BrancheNomSTD
        {
            get
            {
                return GetValue(BrancheNomSTDProperty);
            }
            set
            {
                SetValue(BrancheNomSTDProperty, value);
            }
        }
        
        /// <summary>Référence à la valeur de la propriété BrancheNomDOM.</summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string BrancheNomDOM
        {
            get
            {
                return GetValue(BrancheNomDOMProperty);
            }
            set
            {
                SetValue(BrancheNomDOMProperty, value);
            }
        }
    }
}
