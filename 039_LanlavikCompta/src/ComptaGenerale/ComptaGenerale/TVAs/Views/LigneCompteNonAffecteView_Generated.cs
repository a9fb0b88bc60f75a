namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
    using System.CodeDom.Compiler; // GeneratedCodeAttribute

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

    public partial class LigneCompteNonAffecteView // class LigneCompteNonAffecteView
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView> LigneCompteNonAffecteViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, global::System.Guid> CompteIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, global::System.Guid>("CompteId"); // Backing member for CompteId

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, bool?> EstTVAParDefautDefinieProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, bool?>("EstTVAParDefautDefinie"); // Backing member for EstTVAParDefautDefinie

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, decimal?> MontantTTCCreditProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, decimal?>("MontantTTCCredit"); // Backing member for MontantTTCCredit

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, decimal?> MontantTTCDebitProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, decimal?>("MontantTTCDebit"); // Backing member for MontantTTCDebit

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, decimal?> TauxTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, decimal?>("TauxTVA"); // Backing member for TauxTVA

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, global::System.Guid?> TVAIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneCompteNonAffecte, LigneCompteNonAffecteView, global::System.Guid?>("TVAId"); // Backing member for TVAId

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid CompteId
        {
            get { return this.GetValue(CompteIdProperty); }
            set { this.SetValue(CompteIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstTVAParDefautDefinie
        {
            get { return this.GetValue(EstTVAParDefautDefinieProperty); }
            set { this.SetValue(EstTVAParDefautDefinieProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTTCCredit
        {
            get { return this.GetValue(MontantTTCCreditProperty); }
            set { this.SetValue(MontantTTCCreditProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MontantTTCDebit
        {
            get { return this.GetValue(MontantTTCDebitProperty); }
            set { this.SetValue(MontantTTCDebitProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? TauxTVA
        {
            get { return this.GetValue(TauxTVAProperty); }
            set { this.SetValue(TauxTVAProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Guid? TVAId
        {
            get { return this.GetValue(TVAIdProperty); }
            set { this.SetValue(TVAIdProperty, value); }
        }
    }
}
