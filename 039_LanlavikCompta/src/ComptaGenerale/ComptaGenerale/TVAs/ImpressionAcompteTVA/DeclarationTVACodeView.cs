using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA
{
    // <summary>
    // Classe : DéclarationTVACodeView
    // </summary>
    public class DeclarationTVACodeView : EntityViewBase<DeclarationTVACode>
    {
        #region PropertyDescription

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVACode, DeclarationTVACodeView> DeclarationTVACodeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVACode, DeclarationTVACodeView>();

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid>("Id");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid> TVAIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid>("TVAId");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string>("Code");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string>("Libelle");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Nullable<bool>> EstExcluDeclarationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Nullable<bool>>("EstExcluDeclaration");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, FaitGenerateurTVA> FaitGenerateurTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, FaitGenerateurTVA>("FaitGenerateurTVA");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<DeclarationTVACode, DeclarationTVACodeView, DeclarationTVASynthese, DeclarationTVASyntheseView> ListeTVASyntheseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<DeclarationTVACode, DeclarationTVACodeView, DeclarationTVASynthese, DeclarationTVASyntheseView>("ListeTVASynthese");

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<DeclarationTVACode, DeclarationTVACodeView, TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<DeclarationTVACode, DeclarationTVACodeView, TypeOperationTVA, TypeOperationTVAView>("TypeOperationTVA");


        #endregion

        #region Generated Properties

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue<System.Guid>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)(IdProperty)));
            }
            set
            {
                base.SetValue<System.Guid>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)(IdProperty)), value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid TVAId
        {
            get
            {
                return base.GetValue<System.Guid>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)(TVAIdProperty)));
            }
            set
            {
                base.SetValue<System.Guid>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Guid>)(TVAIdProperty)), value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue<string>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)(CodeProperty)));
            }
            set
            {
                base.SetValue<string>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)(CodeProperty)), value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue<string>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)(LibelleProperty)));
            }
            set
            {
                base.SetValue<string>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<string>)(LibelleProperty)), value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstExcluDeclaration
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Nullable<bool>>)(EstExcluDeclarationProperty)));
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<System.Nullable<bool>>)(EstExcluDeclarationProperty)), value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FaitGenerateurTVA FaitGenerateurTVA
        {
            get
            {
                return base.GetValue<FaitGenerateurTVA>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<FaitGenerateurTVA>)(FaitGenerateurTVAProperty)));
            }
            set
            {
                base.SetValue<FaitGenerateurTVA>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<FaitGenerateurTVA>)(FaitGenerateurTVAProperty)), value);
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVASyntheseView> ListeTVASynthese
        {
            get
            {
                return base.GetValue<ListView<DeclarationTVASyntheseView>>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<ListView<DeclarationTVASyntheseView>>)(ListeTVASyntheseProperty)));
            }
        }


        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeOperationTVAView TypeOperationTVA
        {
            get
            {
                return base.GetValue<TypeOperationTVAView>(((Lanlavik.Windows.Data.PropertyDescription.IInputPropertyDescriptor<TypeOperationTVAView>)(TypeOperationTVAProperty)));
            }
        }


        #endregion


    }

} //End of namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionAcompteTVA
