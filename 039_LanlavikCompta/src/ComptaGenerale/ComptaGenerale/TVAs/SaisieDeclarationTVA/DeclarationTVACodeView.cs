using System;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA {
    /// <summary>
    /// View 'DeclarationTVACode', used to support edition of objects of class 'Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA.DeclarationTVACode'.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class DeclarationTVACodeView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVACode> {
        
        #region Public Static Fields
        
        /// <summary>
        /// Gets the view instance of the view.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVACode, DeclarationTVACodeView> DeclarationTVACodeViewInstance;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid> IdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid> TVAIdProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string> CodeProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string> LibelleProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Nullable<bool>> EstExcluDeclarationProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, FaitGenerateurTVA> FaitGenerateurTVAProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<DeclarationTVACode, DeclarationTVACodeView, DeclarationTVASynthese, DeclarationTVASyntheseView> ListeTVASyntheseProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<DeclarationTVACode, DeclarationTVACodeView, TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAProperty;
        #endregion
        
        #region Constructors
        
        /// <summary>
        /// Initializes the property descriptors of <see cref="Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA.DeclarationTVACodeView"/>.
        /// </summary>
        static DeclarationTVACodeView() {
            DeclarationTVACodeViewInstance = new EntityInstanceProperty<DeclarationTVACode, DeclarationTVACodeView>();
            IdProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid>("Id");
			TVAIdProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Guid>("TVAId");
			CodeProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string>("Code");
			LibelleProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, string>("Libelle");
			EstExcluDeclarationProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, System.Nullable<bool>>("EstExcluDeclaration");
			FaitGenerateurTVAProperty = new EntityValueProperty<DeclarationTVACode, DeclarationTVACodeView, FaitGenerateurTVA>("FaitGenerateurTVA");
			ListeTVASyntheseProperty = new EntityListProperty<DeclarationTVACode, DeclarationTVACodeView, DeclarationTVASynthese, DeclarationTVASyntheseView>("ListeTVASynthese");
			TypeOperationTVAProperty = new EntityReferenceProperty<DeclarationTVACode, DeclarationTVACodeView, TypeOperationTVA, TypeOperationTVAView>("TypeOperationTVA");
		}
        #endregion
        
        #region Public Properties
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
				return base.GetValue(IdProperty);
			}
			set {
				base.SetValue(IdProperty, value);
			}
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid TVAId {
            get {
				return base.GetValue(TVAIdProperty);
			}
			set {
				base.SetValue(TVAIdProperty, value);
			}
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code {
            get {
				return base.GetValue(CodeProperty);
			}
			set {
				base.SetValue(CodeProperty, value);
			}
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle {
            get {
				return base.GetValue(LibelleProperty);
			}
			set {
				base.SetValue(LibelleProperty, value);
			}
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstExcluDeclaration {
            get {
				return base.GetValue(EstExcluDeclarationProperty);
			}
			set {
				base.SetValue(EstExcluDeclarationProperty, value);
			}
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FaitGenerateurTVA FaitGenerateurTVA {
            get {
				return base.GetValue(FaitGenerateurTVAProperty);
			}
			set {
				base.SetValue(FaitGenerateurTVAProperty, value);
			}
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<DeclarationTVASyntheseView> ListeTVASynthese {
            get {
				return base.GetValue(ListeTVASyntheseProperty);
			}
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeOperationTVAView TypeOperationTVA {
            get {
				return base.GetValue(TypeOperationTVAProperty);
			}
        }        
        #endregion
    }
}
