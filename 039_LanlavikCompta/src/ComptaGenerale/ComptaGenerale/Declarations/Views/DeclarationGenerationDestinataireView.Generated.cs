using System.CodeDom.Compiler;

using Lanlavik.CFGIP.General.Parametres.Tiers;

#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views
{
    // View: DeclarationGenerationDestinataireView --> DeclarationGenerationDestinataire
    public partial class DeclarationGenerationDestinataireView
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationDestinataire, DeclarationGenerationDestinataireView> DeclarationGenerationDestinataireViewInstance = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationDestinataire, DeclarationGenerationDestinataireView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodePartenaire
        {
            get { return GetValue(CodePartenaireProperty); }
            set { SetValue(CodePartenaireProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationDestinataire, DeclarationGenerationDestinataireView, string> CodePartenaireProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationDestinataire, DeclarationGenerationDestinataireView, string>("CodePartenaire");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypePartenaire TypePartenaire
        {
            get { return GetValue(TypePartenaireProperty); }
            set { SetValue(TypePartenaireProperty, value); }
        }
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationDestinataire, DeclarationGenerationDestinataireView, TypePartenaire> TypePartenaireProperty = 
			new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.DeclarationGenerationDestinataire, DeclarationGenerationDestinataireView, TypePartenaire>("TypePartenaire");
    }
}

#pragma warning restore 1591
