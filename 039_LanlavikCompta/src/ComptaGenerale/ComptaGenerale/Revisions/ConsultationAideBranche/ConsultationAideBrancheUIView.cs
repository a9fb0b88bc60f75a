namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationAideBranche
{
    using Lanlavik.Windows.Data;
    using System;
    using System.CodeDom.Compiler;
    using System.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Controls;
    /// <summary>
    /// Class that extends EntityViewBase&lt;T&gt; in order to expose properties for manipulating values
    /// contained in a ConsultationAideBrancheUI entity.
    /// </summary>
    public  class ConsultationAideBrancheUIView : EntityViewBase<ConsultationAideBrancheUI>
    {
        #region Properties
        /// <summary>
        /// Identifies the ConsultationAideBrancheUIViewInstance attached property.
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView> ConsultationAideBrancheUIViewInstance = new EntityInstanceProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView>();
        
        /// <summary>
        /// Identifies the Key attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, System.Guid> KeyProperty = new EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, System.Guid>("Key");
        
        /// <summary>
        /// Identifies the DossierId attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, System.Guid> DossierIdProperty = new EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, System.Guid>("DossierId");
        
        /// <summary>
        /// Identifies the ExerciceId attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, System.Guid> ExerciceIdProperty = new EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, System.Guid>("ExerciceId");
        
        /// <summary>
        /// Identifies the CodeBranche attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, string> CodeBrancheProperty = new EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, string>("CodeBranche");
        
        /// <summary>
        /// Identifies the LibelleBranche attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, string> LibelleBrancheProperty = new EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, string>("LibelleBranche");
        
        /// <summary>
        /// Identifies the Aide attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, string> AideProperty = new EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, string>("Aide");
        
        /// <summary>
        /// Identifies the LibelleComplementaire attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, string> LibelleComplementaireProperty = new EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, string>("LibelleComplementaire");
        
        /// <summary>
        /// Identifies the PeriodeId attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, System.Guid> PeriodeIdProperty = new EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, System.Guid>("PeriodeId");
        
        /// <summary>
        /// Identifies the BrancheId attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, System.Guid> BrancheIdProperty = new EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, System.Guid>("BrancheId");
        
        /// <summary>
        /// Identifies the TypeBranche attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType> TypeBrancheProperty = new EntityValueProperty<ConsultationAideBrancheUI, ConsultationAideBrancheUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType>("TypeBranche");

        /// <summary>
        /// Gets the branch summary: type, code and label.
        /// </summary> 
        public string InfosBranche
        {
            get
            {
                return string.Format
                    (
                        System.Globalization.CultureInfo.CurrentUICulture,
                        "{0} - {1} - {2}",
                        Lanlavik.Data.EnumHelper.GetResourceString<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType>(this.TypeBranche),
                        this.CodeBranche,
                        this.LibelleBranche
                    );
            }
        }

        /// <summary>
        /// Gets or sets the Key property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get
            {
                return base.GetValue(KeyProperty);
            }
            set
            {
                base.SetValue(KeyProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the DossierId property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return base.GetValue(DossierIdProperty);
            }
            set
            {
                base.SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the ExerciceId property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ExerciceId
        {
            get
            {
                return base.GetValue(ExerciceIdProperty);
            }
            set
            {
                base.SetValue(ExerciceIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the CodeBranche property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeBranche
        {
            get
            {
                return base.GetValue(CodeBrancheProperty);
            }
            set
            {
                base.SetValue(CodeBrancheProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the LibelleBranche property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleBranche
        {
            get
            {
                return base.GetValue(LibelleBrancheProperty);
            }
            set
            {
                base.SetValue(LibelleBrancheProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Aide property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Aide
        {
            get
            {
                return base.GetValue(AideProperty);
            }
            set
            {
                base.SetValue(AideProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the LibelleComplementaire property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleComplementaire
        {
            get
            {
                return base.GetValue(LibelleComplementaireProperty);
            }
            set
            {
                base.SetValue(LibelleComplementaireProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the PeriodeId property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId
        {
            get
            {
                return base.GetValue(PeriodeIdProperty);
            }
            set
            {
                base.SetValue(PeriodeIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the BrancheId property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId
        {
            get
            {
                return base.GetValue(BrancheIdProperty);
            }
            set
            {
                base.SetValue(BrancheIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the TypeBranche property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType TypeBranche
        {
            get
            {
                return base.GetValue(TypeBrancheProperty);
            }
            set
            {
                base.SetValue(TypeBrancheProperty, value);
            }
        }
        #endregion
    }
}
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.GestionQuestionHorsProgTrv
{
    using Lanlavik.Windows.Data;
    using System;
    using System.CodeDom.Compiler;
    using System.Windows;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Controls;
    /// <summary>
    /// Class that extends EntityViewBase&lt;T&gt; in order to expose properties for manipulating values
    /// contained in a BrancheSpecifiqueDossierUI entity.
    /// </summary>
    public  class BrancheSpecifiqueDossierUIView : EntityViewBase<BrancheSpecifiqueDossierUI>
    {
        #region Properties
        /// <summary>
        /// Identifies the BrancheSpecifiqueDossierUIViewInstance attached property.
        /// </summary>
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView> BrancheSpecifiqueDossierUIViewInstance = new EntityInstanceProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView>();
        
        /// <summary>
        /// Identifies the BrancheType attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType> BrancheTypeProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType>("BrancheType");
        
        /// <summary>
        /// Identifies the Code attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, string> CodeProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, string>("Code");
        
        /// <summary>
        /// Identifies the EstSpecifiqueExo attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Nullable<bool>> EstSpecifiqueExoProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Nullable<bool>>("EstSpecifiqueExo");
        
        /// <summary>
        /// Identifies the Id attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Guid> IdProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Guid>("Id");
        
        /// <summary>
        /// Identifies the IdFonctionnel attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Guid> IdFonctionnelProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Guid>("IdFonctionnel");
        
        /// <summary>
        /// Identifies the IdFonctionnelChapitre attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Nullable<System.Guid>> IdFonctionnelChapitreProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Nullable<System.Guid>>("IdFonctionnelChapitre");
        
        /// <summary>
        /// Identifies the IdFonctionnelCycle attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Nullable<System.Guid>> IdFonctionnelCycleProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Nullable<System.Guid>>("IdFonctionnelCycle");
        
        /// <summary>
        /// Identifies the IdFonctionnelParent attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Nullable<System.Guid>> IdFonctionnelParentProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Nullable<System.Guid>>("IdFonctionnelParent");
        
        /// <summary>
        /// Identifies the IdFonctionnelPrecedent attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Guid> IdFonctionnelPrecedentProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Guid>("IdFonctionnelPrecedent");
        
        /// <summary>
        /// Identifies the Libelle attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, string> LibelleProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, string>("Libelle");
        
        /// <summary>
        /// Identifies the PeriodeId attached property.
        /// </summary>   
        [GeneratedCode(@"Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Guid> PeriodeIdProperty = new EntityValueProperty<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, System.Guid>("PeriodeId");

        /// <summary>
        /// Applies the input constraints of the Code and Libelle properties.
        /// </summary>
        static BrancheSpecifiqueDossierUIView()
        {
            ((ValuePropertyDescriptor<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, string>)CodeProperty).CharacterCasing = System.Windows.Controls.CharacterCasing.Upper;
            ((ValuePropertyDescriptor<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, string>)CodeProperty).MaxLength = Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailRules.LongueurMaxCodeBranche;
            ((ValuePropertyDescriptor<BrancheSpecifiqueDossierUI, BrancheSpecifiqueDossierUIView, string>)LibelleProperty).MaxLength = Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProgTravailRules.LongueurMaxLibBranche;
        }

        /// <summary>
        /// Gets or sets the BrancheType property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType BrancheType
        {
            get
            {
                return base.GetValue(BrancheTypeProperty);
            }
            set
            {
                base.SetValue(BrancheTypeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Code property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue(CodeProperty);
            }
            set
            {
                base.SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the EstSpecifiqueExo property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstSpecifiqueExo
        {
            get
            {
                return base.GetValue(EstSpecifiqueExoProperty);
            }
            set
            {
                base.SetValue(EstSpecifiqueExoProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Id property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return base.GetValue(IdProperty);
            }
            set
            {
                base.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the IdFonctionnel property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid IdFonctionnel
        {
            get
            {
                return base.GetValue(IdFonctionnelProperty);
            }
            set
            {
                base.SetValue(IdFonctionnelProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the IdFonctionnelChapitre property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdFonctionnelChapitre
        {
            get
            {
                return base.GetValue(IdFonctionnelChapitreProperty);
            }
            set
            {
                base.SetValue(IdFonctionnelChapitreProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the IdFonctionnelCycle property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdFonctionnelCycle
        {
            get
            {
                return base.GetValue(IdFonctionnelCycleProperty);
            }
            set
            {
                base.SetValue(IdFonctionnelCycleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the IdFonctionnelParent property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> IdFonctionnelParent
        {
            get
            {
                return base.GetValue(IdFonctionnelParentProperty);
            }
            set
            {
                base.SetValue(IdFonctionnelParentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the IdFonctionnelPrecedent property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid IdFonctionnelPrecedent
        {
            get
            {
                return base.GetValue(IdFonctionnelPrecedentProperty);
            }
            set
            {
                base.SetValue(IdFonctionnelPrecedentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Libelle property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue(LibelleProperty);
            }
            set
            {
                base.SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the PeriodeId property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId
        {
            get
            {
                return base.GetValue(PeriodeIdProperty);
            }
            set
            {
                base.SetValue(PeriodeIdProperty, value);
            }
        }
        #endregion
    }
}
