using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA
{
    public class DeclarationTVACodeView : EntityViewBase<DeclarationTVACode>
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(DeclarationTVACodeView.IdProperty);
            }
            set
            {
                this.SetValue(DeclarationTVACodeView.IdProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid TVAId
        {
            get
            {
                return this.GetValue<System.Guid>(DeclarationTVACodeView.TVAIdProperty);
            }
            set
            {
                this.SetValue(DeclarationTVACodeView.TVAIdProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue<string>(DeclarationTVACodeView.CodeProperty);
            }
            set
            {
                this.SetValue(DeclarationTVACodeView.CodeProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(DeclarationTVACodeView.LibelleProperty);
            }
            set
            {
                this.SetValue(DeclarationTVACodeView.LibelleProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstExcluDeclaration
        {
            get
            {
                return this.GetValue<System.Nullable<bool>>(DeclarationTVACodeView.EstExcluDeclarationProperty);
            }
            set
            {
                this.SetValue(DeclarationTVACodeView.EstExcluDeclarationProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FaitGenerateurTVA FaitGenerateurTVA
        {
            get
            {
                return this.GetValue<FaitGenerateurTVA>(DeclarationTVACodeView.FaitGenerateurTVAProperty);
            }
            set
            {
                this.SetValue(DeclarationTVACodeView.FaitGenerateurTVAProperty, value);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVASyntheseView> ListeTVASynthese
        {
            get
            {
                return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView>>(DeclarationTVACodeView.ListeTVASyntheseProperty);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeOperationTVAView TypeOperationTVA
        {
            get
            {
                return this.GetValue<TypeOperationTVAView>(DeclarationTVACodeView.TypeOperationTVAProperty);
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView> DeclarationTVACodeViewInstance = new EntityInstanceProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView>();
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,System.Guid> IdProperty = new EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,System.Guid>("Id");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,System.Guid> TVAIdProperty = new EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,System.Guid>("TVAId");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,string> CodeProperty = new EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,string>("Code");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,string> LibelleProperty = new EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,string>("Libelle");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,System.Nullable<bool>> EstExcluDeclarationProperty = new EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,System.Nullable<bool>>("EstExcluDeclaration");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA> FaitGenerateurTVAProperty = new EntityValueProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.FaitGenerateurTVA>("FaitGenerateurTVA");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,DeclarationTVASynthese, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView> ListeTVASyntheseProperty = new EntityListProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,DeclarationTVASynthese, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVASyntheseView>("ListeTVASynthese");
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.TypeOperationTVAView> TypeOperationTVAProperty = new EntityReferenceProperty<DeclarationTVACode, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.DeclarationTVACodeView,Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA.TypeOperationTVAView>("TypeOperationTVA");
    }
}
