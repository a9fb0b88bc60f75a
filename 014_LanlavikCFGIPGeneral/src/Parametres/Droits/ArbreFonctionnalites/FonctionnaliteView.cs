using System.CodeDom.Compiler;
using System.Windows.Media;
using Lanlavik.Windows.Themes;
using Lanlavik.Windows.Data.PropertyDescription;
using LanlavikData=Lanlavik.Data;
namespace Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites
{
	public class FonctionnaliteView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite>
	{
		public bool EstNoeudDeveloppe
		{
			get
			{
				return base.GetValue(EstNoeudDeveloppeProperty);
			}
			set
			{
				 base.SetValue(EstNoeudDeveloppeProperty, value);
			}
		}

		[LanlavikData.DependOn("EstNoeudDeveloppe")]
		public ImageSource IconeNoeud
		{
			get
			{ 
				string resourceName = string.Empty;
				if(this.Fonctionnalites == null|| this.Fonctionnalites.Count==0)
				{
					resourceName = "IconeDossier";
				}
				else if(this.EstNoeudDeveloppe)
				{
					resourceName = "IconeLivreOuvertRose";
				}
				else
				{
					resourceName = "IconeLivreFermeRose";
				}
			
				return (ImageSource)ThemeHelper.FindResource(resourceName);
			}
		}
		public static readonly Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite>.ViewValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, bool> EstNoeudDeveloppeProperty = new Lanlavik.Windows.Data.Internal.ViewBase<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite>.ViewValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, bool>("EstNoeudDeveloppe");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView> FonctionnaliteViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView>();
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, Lanlavik.CFGIP.Common.Application> ApplicationIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, Lanlavik.CFGIP.Common.Application>("ApplicationId");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, System.String> ModuleApplicatifCodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, System.String>("ModuleApplicatifCode");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, System.String> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, System.String>("Code");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, System.String> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, System.String>("Libelle");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, System.Nullable<System.Int32>> OrdreAffichageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, System.Nullable<System.Int32>>("OrdreAffichage");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, Lanlavik.CFGIP.General.Parametres.Droits.FonctionnaliteComplement, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteComplementView> ComplementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, Lanlavik.CFGIP.General.Parametres.Droits.FonctionnaliteComplement, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteComplementView>("Complement");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView> FonctionnalitesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView>("Fonctionnalites");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, System.Nullable<System.Boolean>> AccesFAHProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView, System.Nullable<System.Boolean>>("AccesFAH");
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Lanlavik.CFGIP.Common.Application ApplicationId
		{
			get
			{
				return base.GetValue<Lanlavik.CFGIP.Common.Application>(ApplicationIdProperty);
			}
			set
			{
				 base.SetValue<Lanlavik.CFGIP.Common.Application>(ApplicationIdProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string ModuleApplicatifCode
		{
			get
			{
				return base.GetValue<System.String>(ModuleApplicatifCodeProperty);
			}
			set
			{
				 base.SetValue<System.String>(ModuleApplicatifCodeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Code
		{
			get
			{
				return base.GetValue<System.String>(CodeProperty);
			}
			set
			{
				 base.SetValue<System.String>(CodeProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string Libelle
		{
			get
			{
				return base.GetValue<System.String>(LibelleProperty);
			}
			set
			{
				 base.SetValue<System.String>(LibelleProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.Int32> OrdreAffichage
		{
			get
			{
				return base.GetValue<System.Nullable<System.Int32>>(OrdreAffichageProperty);
			}
			set
			{
				 base.SetValue<System.Nullable<System.Int32>>(OrdreAffichageProperty, value);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteComplementView Complement
		{
			get
			{
				return base.GetValue<Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteComplementView>(ComplementProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView> Fonctionnalites
		{
			get
			{
				return base.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.CFGIP.General.Parametres.Droits.ArbreFonctionnalites.FonctionnaliteView>>(FonctionnalitesProperty);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.Boolean> AccesFAH
		{
			get
			{
				return base.GetValue<System.Nullable<System.Boolean>>(AccesFAHProperty);
			}
			set
			{
				 base.SetValue<System.Nullable<System.Boolean>>(AccesFAHProperty, value);
			}
		}
	}
}
