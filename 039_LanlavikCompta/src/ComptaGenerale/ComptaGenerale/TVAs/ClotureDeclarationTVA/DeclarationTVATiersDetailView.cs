using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
    /// <summary>
    /// The DeclarationTVATiersDetail entity view type.
    /// </summary>
    public class DeclarationTVATiersDetailView :
        Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail>
    {
        /// <summary>
        /// Entity instance property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView> DeclarationTVATiersDetailViewInstance =
            new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView>();

        /// <summary>
        /// DeclTVAId property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            global::System.Guid> DeclTVAIdProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, global::System.Guid>(nameof(DeclTVAId));

        /// <summary>
        /// DeclTVATiersMvtId property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            global::System.Guid> DeclTVATiersMvtIdProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, global::System.Guid>(nameof(DeclTVATiersMvtId));

        /// <summary>
        /// DossierId property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            global::System.Guid> DossierIdProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, global::System.Guid>(nameof(DossierId));

        /// <summary>
        /// Id property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            global::System.Guid> IdProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, global::System.Guid>(nameof(Id));

        /// <summary>
        /// MontantHTCredit property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            decimal?> MontantHTCreditProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, decimal?>(nameof(MontantHTCredit));

        /// <summary>
        /// MontantHTDebit property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            decimal?> MontantHTDebitProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, decimal?>(nameof(MontantHTDebit));

        /// <summary>
        /// MontantTVACredit property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            decimal?> MontantTVACreditProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, decimal?>(nameof(MontantTVACredit));

        /// <summary>
        /// MontantTVADebit property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            decimal?> MontantTVADebitProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, decimal?>(nameof(MontantTVADebit));

        /// <summary>
        /// TauxTVA property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            decimal?> TauxTVAProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, decimal?>(nameof(TauxTVA));

        /// <summary>
        /// EstIgnore property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            bool?> EstIgnoreProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, bool?>(nameof(EstIgnore));

        /// <summary>
        /// TvaId property descriptor.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView,
            global::System.Guid?> TvaIdProperty =
                new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.DeclarationTVATiersDetail,
                Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA.DeclarationTVATiersDetailView, global::System.Guid?>(nameof(TvaId));

        /// <summary>
        /// Get or set DeclTVAId property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid DeclTVAId
        {
            get { return this.GetValue(DeclTVAIdProperty); }
            set { this.SetValue(DeclTVAIdProperty, value); }
        }

        /// <summary>
        /// Get or set DeclTVATiersMvtId property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid DeclTVATiersMvtId
        {
            get { return this.GetValue(DeclTVATiersMvtIdProperty); }
            set { this.SetValue(DeclTVATiersMvtIdProperty, value); }
        }

        /// <summary>
        /// Get or set DossierId property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid DossierId
        {
            get { return this.GetValue(DossierIdProperty); }
            set { this.SetValue(DossierIdProperty, value); }
        }

        /// <summary>
        /// Get or set Id property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid Id
        {
            get { return this.GetValue(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Get or set MontantHTCredit property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTCredit
        {
            get { return this.GetValue(MontantHTCreditProperty); }
            set { this.SetValue(MontantHTCreditProperty, value); }
        }

        /// <summary>
        /// Get or set MontantHTDebit property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTDebit
        {
            get { return this.GetValue(MontantHTDebitProperty); }
            set { this.SetValue(MontantHTDebitProperty, value); }
        }

        /// <summary>
        /// Get or set MontantTVACredit property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVACredit
        {
            get { return this.GetValue(MontantTVACreditProperty); }
            set { this.SetValue(MontantTVACreditProperty, value); }
        }

        /// <summary>
        /// Get or set MontantTVADebit property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVADebit
        {
            get { return this.GetValue(MontantTVADebitProperty); }
            set { this.SetValue(MontantTVADebitProperty, value); }
        }

        /// <summary>
        /// Get or set TauxTVA property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? TauxTVA
        {
            get { return this.GetValue(TauxTVAProperty); }
            set { this.SetValue(TauxTVAProperty, value); }
        }

        /// <summary>
        /// Get or set EstIgnore property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstIgnore
        {
            get { return this.GetValue(EstIgnoreProperty); }
            set { this.SetValue(EstIgnoreProperty, value); }
        }

        /// <summary>
        /// Get or set TvaId property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid? TvaId
        {
            get { return this.GetValue(TvaIdProperty); }
            set { this.SetValue(TvaIdProperty, value); }
        }
    }
}
