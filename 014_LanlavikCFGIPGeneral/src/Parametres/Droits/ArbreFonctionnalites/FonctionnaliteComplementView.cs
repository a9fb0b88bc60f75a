using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites
{
	public class FonctionnaliteComplementView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Parametres.Droits.FonctionnaliteComplement>
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Droits.FonctionnaliteComplement, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteComplementView> FonctionnaliteComplementViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Droits.FonctionnaliteComplement, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteComplementView>();
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.FonctionnaliteComplement, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteComplementView, System.String> DescriptionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.FonctionnaliteComplement, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteComplementView, System.String>("Description");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Description
		{
			get
			{
				return base.GetValue<System.String>(DescriptionProperty);
			}
			set
			{
				 base.SetValue<System.String>(DescriptionProperty, value);
			}
		}
	}
}
