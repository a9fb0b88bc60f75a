using System;
using System.CodeDom.Compiler;


#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views
{
    // View: DeclarationGenerationView --> DeclarationGeneration
    public partial class DeclarationGenerationView
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView> DeclarationGenerationViewInstance = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, Guid> IdProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateGeneration
        {
            get { return GetValue(DateGenerationProperty); }
            set { SetValue(DateGenerationProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, DateTime?> DateGenerationProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, DateTime?>("DateGeneration");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Montant
        {
            get { return GetValue(MontantProperty); }
            set { SetValue(MontantProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, decimal?> MontantProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, decimal?>("Montant");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstEnvoiEDISansReglement
        {
            get { return GetValue(EstEnvoiEDISansReglementProperty); }
            set { SetValue(EstEnvoiEDISansReglementProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, bool?> EstEnvoiEDISansReglementProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, bool?>("EstEnvoiEDISansReglement");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.ModeGeneration ModeGeneration
        {
            get { return GetValue(ModeGenerationProperty); }
            set { SetValue(ModeGenerationProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.ModeGeneration> ModeGenerationProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.ModeGeneration>("ModeGeneration");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<DeclarationGenerationDestinataireView> ListeDestinataire
        {
            get { return GetValue(ListeDestinataireProperty); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationDestinataire, DeclarationGenerationDestinataireView> ListeDestinataireProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationDestinataire, DeclarationGenerationDestinataireView>("ListeDestinataire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<DeclarationGenerationFormulaireEDIView> ListeFormulaireEDI
        {
            get { return GetValue(ListeFormulaireEDIProperty); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationFormulaireEDI, DeclarationGenerationFormulaireEDIView> ListeFormulaireEDIProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGeneration, DeclarationGenerationView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationFormulaireEDI, DeclarationGenerationFormulaireEDIView>("ListeFormulaireEDI");
    }
}

#pragma warning restore 1591
