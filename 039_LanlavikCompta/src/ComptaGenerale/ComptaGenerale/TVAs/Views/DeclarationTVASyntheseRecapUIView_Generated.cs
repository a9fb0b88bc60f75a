namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views
{
    using System.CodeDom.Compiler; // GeneratedCodeAttribute

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

    public partial class DeclarationTVASyntheseRecapUIView // class DeclarationTVASyntheseRecapUIView
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView> DeclarationTVASyntheseRecapUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, string>("Libelle"); // Backing member for Libelle

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, decimal?> MtHtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, decimal?>("MtHt"); // Backing member for MtHt

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, decimal?> MtTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, decimal?>("MtTVA"); // Backing member for MtTVA

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, decimal?> TxTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, decimal?>("TxTVA"); // Backing member for TxTVA

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, bool?> EstEcartSignificatifProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, bool?>("EstEcartSignificatif"); // Backing member for EstEcartSignificatif

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, int?> OrdreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<DeclarationTVASyntheseRecapUI, DeclarationTVASyntheseRecapUIView, int?>("Ordre"); // Backing member for Ordre

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return this.GetValue(LibelleProperty); }
            set { this.SetValue(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MtHt
        {
            get { return this.GetValue(MtHtProperty); }
            set { this.SetValue(MtHtProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? MtTVA
        {
            get { return this.GetValue(MtTVAProperty); }
            set { this.SetValue(MtTVAProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? TxTVA
        {
            get { return this.GetValue(TxTVAProperty); }
            set { this.SetValue(TxTVAProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEcartSignificatif
        {
            get { return this.GetValue(EstEcartSignificatifProperty); }
            set { this.SetValue(EstEcartSignificatifProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Ordre
        {
            get { return this.GetValue(OrdreProperty); }
            set { this.SetValue(OrdreProperty, value); }
        }
    }
}
