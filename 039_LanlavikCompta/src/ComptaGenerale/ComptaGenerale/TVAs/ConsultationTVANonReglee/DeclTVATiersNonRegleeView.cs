using System;
using System.Linq.Expressions;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee;
using System.CodeDom.Compiler;

namespace  Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVANonReglee {

   /// <summary>
   /// Ligne de declaration d'un tiers au prorata de la tva non réglée 
   /// </summary>
   public class DeclTVATiersNonRegleeView : EntityViewBase<DeclTVATiersNonReglee> {
   public static readonly Lanlavik.Windows.Data.Internal.ViewBase<DeclTVATiersNonReglee>.ViewValueProperty<DeclTVATiersNonRegleeView, string> CompteProperty =
      new Lanlavik.Windows.Data.Internal.ViewBase<DeclTVATiersNonReglee>.ViewValueProperty<DeclTVATiersNonRegleeView, string>("Compte");
   public string Compte {
      get { return GetValue<string>(CompteProperty); }
      set { SetValue(CompteProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityInstanceProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView> DeclTVATiersNonRegleeViewInstance = new EntityInstanceProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView>();
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, string> CodeTVAProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, string>("CodeTVA");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public string CodeTVA {
      get { return GetValue<string>(CodeTVAProperty); }
      set { SetValue(CodeTVAProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, string> LibelleTVAProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, string>("LibelleTVA");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public string LibelleTVA {
      get { return GetValue<string>(LibelleTVAProperty); }
      set { SetValue(LibelleTVAProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?> MtHTRegulCreditProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?>("MtHTRegulCredit");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public decimal? MtHTRegulCredit {
      get { return GetValue<decimal?>(MtHTRegulCreditProperty); }
      set { SetValue(MtHTRegulCreditProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?> MtHTRegulDebitProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?>("MtHTRegulDebit");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public decimal? MtHTRegulDebit {
      get { return GetValue<decimal?>(MtHTRegulDebitProperty); }
      set { SetValue(MtHTRegulDebitProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?> MtTVARegulCreditProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?>("MtTVARegulCredit");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public decimal? MtTVARegulCredit {
      get { return GetValue<decimal?>(MtTVARegulCreditProperty); }
      set { SetValue(MtTVARegulCreditProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?> MtTVARegulDebitProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?>("MtTVARegulDebit");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public decimal? MtTVARegulDebit {
      get { return GetValue<decimal?>(MtTVARegulDebitProperty); }
      set { SetValue(MtTVARegulDebitProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?> MtHtDebitPreProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?>("MtHtDebitPre");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public decimal? MtHtDebitPre {
      get { return GetValue<decimal?>(MtHtDebitPreProperty); }
      set { SetValue(MtHtDebitPreProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?> MtHtCreditPreProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?>("MtHtCreditPre");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public decimal? MtHtCreditPre {
      get { return GetValue<decimal?>(MtHtCreditPreProperty); }
      set { SetValue(MtHtCreditPreProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?> MtTVADebitPreProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?>("MtTVADebitPre");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public decimal? MtTVADebitPre {
      get { return GetValue<decimal?>(MtTVADebitPreProperty); }
      set { SetValue(MtTVADebitPreProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?> MtTVACreditPreProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?>("MtTVACreditPre");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public decimal? MtTVACreditPre {
      get { return GetValue<decimal?>(MtTVACreditPreProperty); }
      set { SetValue(MtTVACreditPreProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?> TauxTVAProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, decimal?>("TauxTVA");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public decimal? TauxTVA {
      get { return GetValue<decimal?>(TauxTVAProperty); }
      set { SetValue(TauxTVAProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, Guid> TvaIdProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, Guid>("TvaId");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public Guid TvaId {
      get { return GetValue<Guid>(TvaIdProperty); }
      set { SetValue(TvaIdProperty, value); }
   }
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public static readonly EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, bool?> EstIgnoreProperty = new EntityValueProperty<DeclTVATiersNonReglee, DeclTVATiersNonRegleeView, bool?>("EstIgnore");
   [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
   public bool? EstIgnore {
      get { return GetValue<bool?>(EstIgnoreProperty); }
      set { SetValue(EstIgnoreProperty, value); }
   }
   }
}
