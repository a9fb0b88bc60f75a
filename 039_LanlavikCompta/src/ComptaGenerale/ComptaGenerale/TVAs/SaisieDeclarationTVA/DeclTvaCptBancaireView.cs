namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
    using System;
    using Lanlavik.Windows.Prototype;
    using Lanlavik.Windows.Data;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    public class DeclTvaCptBancaireView : Lanlavik.Windows.Data.EntityViewBase<DeclTvaCptBancaire>
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView> DeclTvaCptBancaireViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Guid> CompteBancaireIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, System.Guid>("CompteBancaireId");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteBancaireId
        {
            get
            {
                return base.GetValue<System.Guid>(CompteBancaireIdProperty);
            }
            set
            {
                base.SetValue<System.Guid>(CompteBancaireIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, Nullable<decimal>> PrcProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclTvaCptBancaire, DeclTvaCptBancaireView, Nullable<decimal>>("Prc");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> Prc
        {
            get
            {
                return base.GetValue<Nullable<decimal>>(PrcProperty);
            }
            set
            {
                base.SetValue<Nullable<decimal>>(PrcProperty, value);
            }
        }
    }
}
