using System;
using System.Windows;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale
{
    namespace ComptaGenerale.TVAs.ImpressionJournalTVA
    {
        public class DeclarationTVATiersView : EntityViewBase<DeclarationTVATiers>
        {
            private const string GeneratorName = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
            private const string GeneratorVersion = "12.33.0.0";

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityInstanceProperty<DeclarationTVATiers, DeclarationTVATiersView> DeclarationTVATiersViewInstance =
                new EntityInstanceProperty<DeclarationTVATiers, DeclarationTVATiersView>();
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, string> CodeLettrageProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, string>("CodeLettrage");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid> CompteIdProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid>("CompteId");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid> DeclTVACodeIdProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid>("DeclTVACodeId");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid> DeclTVAIdProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid>("DeclTVAId");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid> DossierIdProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid>("DossierId");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid> IdProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid>("Id");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantHTAffecteCreditProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantHTAffecteCredit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantHTAffecteDebitProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantHTAffecteDebit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantHTRegulCreditProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantHTRegulCredit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantHTRegulDebitProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantHTRegulDebit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantHTRepartiCreditProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantHTRepartiCredit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantHTRepartiDebitProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantHTRepartiDebit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantTTCAffecteCreditProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantTTCAffecteCredit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantTTCAffecteDebitProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantTTCAffecteDebit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantTTCARepartirCreditProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantTTCARepartirCredit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantTTCARepartirDebitProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantTTCARepartirDebit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantTVAAffecteCreditProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantTVAAffecteCredit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantTVAAffecteDebitProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantTVAAffecteDebit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantTVARegulCreditProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantTVARegulCredit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantTVARegulDebitProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantTVARegulDebit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantTVARepartiCreditProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantTVARepartiCredit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> MontantTVARepartiDebitProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("MontantTVARepartiDebit");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> PourcentageHTAffecteProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("PourcentageHTAffecte");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?> PourcentageTVAAffecteProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, decimal?>("PourcentageTVAAffecte");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid> DeclTVASyntheseIdProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, Guid>("DeclTVASyntheseId");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, DateTime?> DateValeurLettrageProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, DateTime?>("DateValeurLettrage");
            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public static readonly EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, bool?> EstIgnoreProperty =
                new EntityValueProperty<DeclarationTVATiers, DeclarationTVATiersView, bool?>("EstIgnore");

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public string CodeLettrage
            {
                get { return GetValue<string>(CodeLettrageProperty); }
                set { SetValue<string>(CodeLettrageProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public Guid CompteId
            {
                get { return GetValue<Guid>(CompteIdProperty); }
                set { SetValue<Guid>(CompteIdProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public Guid DeclTVACodeId
            {
                get { return GetValue<Guid>(DeclTVACodeIdProperty); }
                set { SetValue<Guid>(DeclTVACodeIdProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public Guid DeclTVAId
            {
                get { return GetValue<Guid>(DeclTVAIdProperty); }
                set { SetValue<Guid>(DeclTVAIdProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public Guid DossierId
            {
                get { return GetValue<Guid>(DossierIdProperty); }
                set { SetValue<Guid>(DossierIdProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public Guid Id
            {
                get { return GetValue<Guid>(IdProperty); }
                set { SetValue<Guid>(IdProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantHTAffecteCredit
            {
                get { return GetValue<decimal?>(MontantHTAffecteCreditProperty); }
                set { SetValue<decimal?>(MontantHTAffecteCreditProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantHTAffecteDebit
            {
                get { return GetValue<decimal?>(MontantHTAffecteDebitProperty); }
                set { SetValue<decimal?>(MontantHTAffecteDebitProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantHTRegulCredit
            {
                get { return GetValue<decimal?>(MontantHTRegulCreditProperty); }
                set { SetValue<decimal?>(MontantHTRegulCreditProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantHTRegulDebit
            {
                get { return GetValue<decimal?>(MontantHTRegulDebitProperty); }
                set { SetValue<decimal?>(MontantHTRegulDebitProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantHTRepartiCredit
            {
                get { return GetValue<decimal?>(MontantHTRepartiCreditProperty); }
                set { SetValue<decimal?>(MontantHTRepartiCreditProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantHTRepartiDebit
            {
                get { return GetValue<decimal?>(MontantHTRepartiDebitProperty); }
                set { SetValue<decimal?>(MontantHTRepartiDebitProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantTTCAffecteCredit
            {
                get { return GetValue<decimal?>(MontantTTCAffecteCreditProperty); }
                set { SetValue<decimal?>(MontantTTCAffecteCreditProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantTTCAffecteDebit
            {
                get { return GetValue<decimal?>(MontantTTCAffecteDebitProperty); }
                set { SetValue<decimal?>(MontantTTCAffecteDebitProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantTTCARepartirCredit
            {
                get { return GetValue<decimal?>(MontantTTCARepartirCreditProperty); }
                set { SetValue<decimal?>(MontantTTCARepartirCreditProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantTTCARepartirDebit
            {
                get { return GetValue<decimal?>(MontantTTCARepartirDebitProperty); }
                set { SetValue<decimal?>(MontantTTCARepartirDebitProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantTVAAffecteCredit
            {
                get { return GetValue<decimal?>(MontantTVAAffecteCreditProperty); }
                set { SetValue<decimal?>(MontantTVAAffecteCreditProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantTVAAffecteDebit
            {
                get { return GetValue<decimal?>(MontantTVAAffecteDebitProperty); }
                set { SetValue<decimal?>(MontantTVAAffecteDebitProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantTVARegulCredit
            {
                get { return GetValue<decimal?>(MontantTVARegulCreditProperty); }
                set { SetValue<decimal?>(MontantTVARegulCreditProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantTVARegulDebit
            {
                get { return GetValue<decimal?>(MontantTVARegulDebitProperty); }
                set { SetValue<decimal?>(MontantTVARegulDebitProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantTVARepartiCredit
            {
                get { return GetValue<decimal?>(MontantTVARepartiCreditProperty); }
                set { SetValue<decimal?>(MontantTVARepartiCreditProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? MontantTVARepartiDebit
            {
                get { return GetValue<decimal?>(MontantTVARepartiDebitProperty); }
                set { SetValue<decimal?>(MontantTVARepartiDebitProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? PourcentageHTAffecte
            {
                get { return GetValue<decimal?>(PourcentageHTAffecteProperty); }
                set { SetValue<decimal?>(PourcentageHTAffecteProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public decimal? PourcentageTVAAffecte
            {
                get { return GetValue<decimal?>(PourcentageTVAAffecteProperty); }
                set { SetValue<decimal?>(PourcentageTVAAffecteProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public Guid DeclTVASyntheseId
            {
                get { return GetValue<Guid>(DeclTVASyntheseIdProperty); }
                set { SetValue<Guid>(DeclTVASyntheseIdProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public DateTime? DateValeurLettrage
            {
                get { return GetValue<DateTime?>(DateValeurLettrageProperty); }
                set { SetValue<DateTime?>(DateValeurLettrageProperty, value); }
            }

            [GeneratedCode(GeneratorName, GeneratorVersion)]
            public bool? EstIgnore
            {
                get { return GetValue<bool?>(EstIgnoreProperty); }
                set { SetValue<bool?>(EstIgnoreProperty, value); }
            }
        }
    }
}
