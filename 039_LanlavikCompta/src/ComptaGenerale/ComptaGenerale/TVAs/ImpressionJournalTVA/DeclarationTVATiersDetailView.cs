using System;
using Lanlavik.Windows.Data;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionJournalTVA {
    public class DeclarationTVATiersDetailView : EntityViewBase<DeclarationTVATiersDetail> {
        #region EntityProperties
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView> DeclarationTVATiersDetailViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView>();
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Guid> DeclTVAIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Guid>("DeclTVAId");
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Guid> DeclTVATiersMvtIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Guid>("DeclTVATiersMvtId");
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Guid> DossierIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Guid>("DossierId");
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Guid>("Id");
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>> MontantHTCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>>("MontantHTCredit");
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>> MontantHTDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>>("MontantHTDebit");
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>> MontantTVACreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>>("MontantTVACredit");
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>> MontantTVADebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>>("MontantTVADebit");
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>> TauxTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<decimal>>("TauxTVA");
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<bool>> EstIgnoreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<bool>>("EstIgnore");
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<System.Guid>> TvaIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVATiersDetail, DeclarationTVATiersDetailView, System.Nullable<System.Guid>>("TvaId");
        #endregion
        #region EntityViewProperties
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Guid DeclTVAId {
                get {
                    return this.GetValue<System.Guid>(DeclTVAIdProperty);
                }
                set {
                    this.SetValue<System.Guid>(DeclTVAIdProperty, value);
                }
            }
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Guid DeclTVATiersMvtId {
                get {
                    return this.GetValue<System.Guid>(DeclTVATiersMvtIdProperty);
                }
                set {
                    this.SetValue<System.Guid>(DeclTVATiersMvtIdProperty, value);
                }
            }
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Guid DossierId {
                get {
                    return this.GetValue<System.Guid>(DossierIdProperty);
                }
                set {
                    this.SetValue<System.Guid>(DossierIdProperty, value);
                }
            }
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Guid Id {
                get {
                    return this.GetValue<System.Guid>(IdProperty);
                }
                set {
                    this.SetValue<System.Guid>(IdProperty, value);
                }
            }
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Nullable<decimal> MontantHTCredit {
                get {
                    return this.GetValue<System.Nullable<decimal>>(MontantHTCreditProperty);
                }
                set {
                    this.SetValue<System.Nullable<decimal>>(MontantHTCreditProperty, value);
                }
            }
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Nullable<decimal> MontantHTDebit {
                get {
                    return this.GetValue<System.Nullable<decimal>>(MontantHTDebitProperty);
                }
                set {
                    this.SetValue<System.Nullable<decimal>>(MontantHTDebitProperty, value);
                }
            }
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Nullable<decimal> MontantTVACredit {
                get {
                    return this.GetValue<System.Nullable<decimal>>(MontantTVACreditProperty);
                }
                set {
                    this.SetValue<System.Nullable<decimal>>(MontantTVACreditProperty, value);
                }
            }
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Nullable<decimal> MontantTVADebit {
                get {
                    return this.GetValue<System.Nullable<decimal>>(MontantTVADebitProperty);
                }
                set {
                    this.SetValue<System.Nullable<decimal>>(MontantTVADebitProperty, value);
                }
            }
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Nullable<decimal> TauxTVA {
                get {
                    return this.GetValue<System.Nullable<decimal>>(TauxTVAProperty);
                }
                set {
                    this.SetValue<System.Nullable<decimal>>(TauxTVAProperty, value);
                }
            }
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Nullable<bool> EstIgnore {
                get {
                    return this.GetValue<System.Nullable<bool>>(EstIgnoreProperty);
                }
                set {
                    this.SetValue<System.Nullable<bool>>(EstIgnoreProperty, value);
                }
            }
            [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
            public System.Nullable<System.Guid> TvaId {
                get {
                    return this.GetValue<System.Nullable<System.Guid>>(TvaIdProperty);
                }
                set {
                    this.SetValue<System.Nullable<System.Guid>>(TvaIdProperty, value);
                }
            }
        #endregion
    }
}
