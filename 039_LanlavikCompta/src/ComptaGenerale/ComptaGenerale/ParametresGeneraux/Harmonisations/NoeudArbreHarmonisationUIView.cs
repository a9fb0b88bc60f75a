using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.UIRules;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Themes;
using System.Windows.Media;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    public class NoeudArbreHarmonisationUIView : EntityViewBase<NoeudArbreHarmonisationUI>
    {
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView> NoeudArbreHarmonisationUIViewInstance;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView, string> LibelleProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView, NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView> ListeNoeudEnfantProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView, TypeNoeudArbreHarmonisation> TypeNoeudProperty;

        static NoeudArbreHarmonisationUIView()
        {
            NoeudArbreHarmonisationUIViewInstance = new EntityInstanceProperty<NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView>();
            LibelleProperty = new EntityValueProperty<NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView, string>("Libelle");
            ListeNoeudEnfantProperty = new EntityListProperty<NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView, NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView>("ListeNoeudEnfant");
            TypeNoeudProperty = new EntityValueProperty<NoeudArbreHarmonisationUI, NoeudArbreHarmonisationUIView, TypeNoeudArbreHarmonisation>("TypeNoeud");
        }

        public bool DeplierBranche { get; set; }

        public ImageSource Icone
        {
            get
            {
                return (ImageSource)ThemeHelper.FindResource(ScenarioHarmonisationUIRules.DonnerIconeNoeudHarmonisation(TypeNoeud));
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<NoeudArbreHarmonisationUIView> ListeNoeudEnfant
        {
            get { return GetValue<ListView<NoeudArbreHarmonisationUIView>>(ListeNoeudEnfantProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeNoeudArbreHarmonisation TypeNoeud
        {
            get { return GetValue<TypeNoeudArbreHarmonisation>(TypeNoeudProperty); }
            set { SetValue<TypeNoeudArbreHarmonisation>(TypeNoeudProperty, value); }
        }
    }
}
