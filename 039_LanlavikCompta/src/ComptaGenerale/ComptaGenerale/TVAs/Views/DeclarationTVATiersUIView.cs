using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
    public class DeclarationTVATiersUIView : EntityViewBase<DeclarationTVATiersUI>
    {
        public static readonly string MontantTTCCreditNonEncaisPropertyName = "MontantTTCCreditNonEncais";
        public static readonly string MontantTTCDebitNonEncaisPropertyName = "MontantTTCDebitNonEncais";

        public static readonly ViewValueProperty<DeclarationTVATiersUIView, Compte> CompteProperty = new ViewValueProperty<DeclarationTVATiersUIView, Compte>("Compte");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView> DeclarationTVATiersUIViewInstance = new EntityInstanceProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView, Guid> CompteIdProperty = new EntityValueProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView, Guid>("CompteId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView, decimal?> MontantHTCreditNonEncaisProperty = new EntityValueProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView, decimal?>("MontantHTCreditNonEncais");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView, decimal?> MontantHTDebitNonEncaisProperty = new EntityValueProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView, decimal?>("MontantHTDebitNonEncais");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView, decimal?> MontantTVACreditNonEncaisProperty = new EntityValueProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView, decimal?>("MontantTVACreditNonEncais");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView, decimal?> MontantTVADebitNonEncaisProperty = new EntityValueProperty<DeclarationTVATiersUI, DeclarationTVATiersUIView, decimal?>("MontantTVADebitNonEncais");

        static DeclarationTVATiersUIView()
        {
            InitialiserRulesSaisie();
        }

        private static void InitialiserRulesSaisie()
        {
            DeclarationTVATiersUIView.MontantHTDebitNonEncaisProperty.FixedDecimal = true;
            DeclarationTVATiersUIView.MontantHTDebitNonEncaisProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
            DeclarationTVATiersUIView.MontantHTCreditNonEncaisProperty.FixedDecimal = true;
            DeclarationTVATiersUIView.MontantHTCreditNonEncaisProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;

            DeclarationTVATiersUIView.MontantTVADebitNonEncaisProperty.FixedDecimal = true;
            DeclarationTVATiersUIView.MontantTVADebitNonEncaisProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
            DeclarationTVATiersUIView.MontantTVACreditNonEncaisProperty.FixedDecimal = true;
            DeclarationTVATiersUIView.MontantTVACreditNonEncaisProperty.FormatText = ComptaViewHelper.FormatTextMontantPositif;
        }

        public Compte Compte
        {
            get { return GetValue(CompteProperty); }
            set { SetValue(CompteProperty, value); }
        }

        internal const string NumeroComptePropertyName = "NumeroCompte";
        [DependOn("Compte.Id")]
        public string NumeroCompte
        {
            get
            {
                if (Compte != null)
                {
                    return Compte.CompteInfosBase.Compte;
                }
                return string.Empty;
            }
        }

        [DependOn("MontantHTDebitNonEncais")]
        [DependOn("MontantHTCreditNonEncais")]
        [DependOn("MontantTVADebitNonEncais")]
        [DependOn("MontantTVACreditNonEncais")]
        public decimal? MontantTTCDebitNonEncais
        {
            get
            {
                decimal montantTTC = CalculerMtTTC();
                if (montantTTC > 0M)
                {
                    return montantTTC;
                }
                return null;
            }
        }

        [DependOn("MontantHTDebitNonEncais")]
        [DependOn("MontantHTCreditNonEncais")]
        [DependOn("MontantTVADebitNonEncais")]
        [DependOn("MontantTVACreditNonEncais")]
        public decimal? MontantTTCCreditNonEncais
        {
            get
            {
                decimal montantTTC = CalculerMtTTC();
                if (montantTTC < 0M)
                {
                    return System.Math.Abs(montantTTC);
                }
                return null;
            }
        }

        private decimal CalculerMtTTC()
        {
            return (MontantHTDebitNonEncais.GetValueOrDefault() - MontantHTCreditNonEncais.GetValueOrDefault()) + (MontantTVADebitNonEncais.GetValueOrDefault() - MontantTVACreditNonEncais.GetValueOrDefault());
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteId
        {
            get { return GetValue(CompteIdProperty); }
            set { SetValue(CompteIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTCreditNonEncais
        {
            get { return GetValue(MontantHTCreditNonEncaisProperty); }
            set { SetValue(MontantHTCreditNonEncaisProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantHTDebitNonEncais
        {
            get { return GetValue(MontantHTDebitNonEncaisProperty); }
            set { SetValue(MontantHTDebitNonEncaisProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVACreditNonEncais
        {
            get { return GetValue(MontantTVACreditNonEncaisProperty); }
            set { SetValue(MontantTVACreditNonEncaisProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTVADebitNonEncais
        {
            get { return GetValue(MontantTVADebitNonEncaisProperty); }
            set { SetValue(MontantTVADebitNonEncaisProperty, value); }
        }
    }
}
