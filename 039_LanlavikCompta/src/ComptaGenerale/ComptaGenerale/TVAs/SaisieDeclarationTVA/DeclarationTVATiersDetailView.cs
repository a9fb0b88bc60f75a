namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
    using System;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
	/// <summary>
    /// View pour l'entité DeclarationTVATiersDetail.
    /// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public class DeclarationTVATiersDetailView : Lanlavik.Windows.Data.EntityViewBase<DeclarationTVATiersDetail>
    {
        /// <summary>
        /// ViewInstance pour l'entité DeclarationTVATiersDetail.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView> DeclarationTVATiersDetailViewInstance = new EntityInstanceProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView>();
        
        /// <summary>
        /// Property DeclTVAId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, Guid> DeclTVAIdProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, Guid>("DeclTVAId");
        
        /// <summary>
        /// Property DeclTVATiersMvtId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, Guid> DeclTVATiersMvtIdProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, Guid>("DeclTVATiersMvtId");
        
        /// <summary>
        /// Property DossierId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, Guid> DossierIdProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, Guid>("DossierId");
        
        /// <summary>
        /// Property Id.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, Guid> IdProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, Guid>("Id");
        
        /// <summary>
        /// Property MontantHTCredit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>> MontantHTCreditProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>>("MontantHTCredit");
        
        /// <summary>
        /// Property MontantHTDebit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>> MontantHTDebitProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>>("MontantHTDebit");
        
        /// <summary>
        /// Property MontantTVACredit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>> MontantTVACreditProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>>("MontantTVACredit");
        
        /// <summary>
        /// Property MontantTVADebit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>> MontantTVADebitProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>>("MontantTVADebit");
        
        /// <summary>
        /// Property TauxTVA.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>> TauxTVAProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>>("TauxTVA");
        
        /// <summary>
        /// Property EstIgnore.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<bool>> EstIgnoreProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<bool>>("EstIgnore");
        
        /// <summary>
        /// Property TvaId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<Guid>> TvaIdProperty = new EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<Guid>>("TvaId");
        
        /// <summary>
        /// Obtient ou définit la propriété DeclTVAId.
        /// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DeclTVAId
		{
			get
			{
				return this.GetValue<System.Guid>(DeclTVAIdProperty);
			}
            set
            {
				this.SetValue(DeclTVAIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété DeclTVATiersMvtId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DeclTVATiersMvtId
        {
            get
            {
                return this.GetValue<System.Guid>(DeclTVATiersMvtIdProperty);
            }
            set
            {
                this.SetValue(DeclTVATiersMvtIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété DossierId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                this.SetValue(DossierIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété Id.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue<System.Guid>(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété MontantHTCredit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantHTCredit
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantHTCreditProperty);
            }
            set
            {
                this.SetValue(MontantHTCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété MontantHTDebit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantHTDebit
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantHTDebitProperty);
            }
            set
            {
                this.SetValue(MontantHTDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété MontantTVACredit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTVACredit
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTVACreditProperty);
            }
            set
            {
                this.SetValue(MontantTVACreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété MontantTVADebit.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> MontantTVADebit
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(MontantTVADebitProperty);
            }
            set
            {
                this.SetValue(MontantTVADebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété TauxTVA.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> TauxTVA
        {
            get
            {
                return this.GetValue<Nullable<decimal>>(TauxTVAProperty);
            }
            set
            {
                this.SetValue(TauxTVAProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété EstIgnore.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstIgnore
        {
            get
            {
                return this.GetValue<Nullable<bool>>(EstIgnoreProperty);
            }
            set
            {
                this.SetValue(EstIgnoreProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la propriété TvaId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> TvaId
        {
            get
            {
                return this.GetValue<Nullable<Guid>>(TvaIdProperty);
            }
            set
            {
                this.SetValue(TvaIdProperty, value);
            }
        }
    }
}
