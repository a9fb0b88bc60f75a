namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    public class DeclarationTVACodeView : EntityViewBase<DeclarationTVACode> {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVACode, DeclarationTVACodeView> DeclarationTVACodeViewInstance = new EntityInstanceProperty<DeclarationTVACode, DeclarationTVACodeView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Guid> IdProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Guid> TVAIdProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Guid>("TVAId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string> CodeProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string>("Code");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string> LibelleProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string>("Libelle");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Nullable<bool>> EstExcluDeclarationProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, Nullable<bool>>("EstExcluDeclaration");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, FaitGenerateurTVA> FaitGenerateurTVAProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, FaitGenerateurTVA>("FaitGenerateurTVA");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVACode, DeclarationTVACodeView, DeclarationTVASynthese, DeclarationTVASyntheseView> ListeTVASyntheseProperty = new EntityListProperty<DeclarationTVACode, DeclarationTVACodeView, DeclarationTVASynthese, DeclarationTVASyntheseView>("ListeTVASynthese");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DeclarationTVACode, DeclarationTVACodeView, TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAProperty = new EntityReferenceProperty<DeclarationTVACode, DeclarationTVACodeView, TypeOperationTVA, TypeOperationTVAView>("TypeOperationTVA");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id {
            get {
                return base.GetValue<Guid>(IdProperty);
            }
            set {
                base.SetValue<Guid>(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid TVAId {
            get {
                return base.GetValue<Guid>(TVAIdProperty);
            }
            set {
                base.SetValue<Guid>(TVAIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code {
            get {
                return base.GetValue<string>(CodeProperty);
            }
            set {
                base.SetValue<string>(CodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get {
                return base.GetValue<string>(LibelleProperty);
            }
            set {
                base.SetValue<string>(LibelleProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstExcluDeclaration {
            get {
                return base.GetValue<Nullable<bool>>(EstExcluDeclarationProperty);
            }
            set {
                base.SetValue<Nullable<bool>>(EstExcluDeclarationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FaitGenerateurTVA FaitGenerateurTVA {
            get {
                return base.GetValue<FaitGenerateurTVA>(FaitGenerateurTVAProperty);
            }
            set {
                base.SetValue<FaitGenerateurTVA>(FaitGenerateurTVAProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationTVASyntheseView> ListeTVASynthese {
            get {
                return base.GetValue<ListView<DeclarationTVASyntheseView>>(ListeTVASyntheseProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeOperationTVAView TypeOperationTVA {
            get {
                return base.GetValue<TypeOperationTVAView>(TypeOperationTVAProperty);
            }
        }
    }
}
