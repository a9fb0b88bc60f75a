using System.CodeDom.Compiler;


#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views
{
    // View: DeclarationGenerationFormulaireEDIView --> DeclarationGenerationFormulaireEDI
    public partial class DeclarationGenerationFormulaireEDIView
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationFormulaireEDI, DeclarationGenerationFormulaireEDIView> DeclarationGenerationFormulaireEDIViewInstance = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationFormulaireEDI, DeclarationGenerationFormulaireEDIView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationFormulaireEDI, DeclarationGenerationFormulaireEDIView, string> CodeProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationFormulaireEDI, DeclarationGenerationFormulaireEDIView, string>("Code");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationFormulaireEDI, DeclarationGenerationFormulaireEDIView, string> LibelleProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationFormulaireEDI, DeclarationGenerationFormulaireEDIView, string>("Libelle");
    }
}

#pragma warning restore 1591
