using System;
using System.Diagnostics.CodeAnalysis;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour
{
	public class MiseAJourView : EntityViewBase<MiseAJour>
	{
		#region static fields
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<MiseAJour, MiseAJourView> MiseAJourViewInstance;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, string> IdMiseAJourProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, string> NomFichierProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, System.Nullable<System.DateTime>> DateFichierProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, string> EmplacementFichierProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, string> NomPosteOrigineProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, string> CodeDossierProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, string> CodeCollaProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, string> CodeSiteProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, string> NomServeurDestProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, string> NomPosteDestProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, string> RepertoireDestinationProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, EtatMiseAJour> EtatMiseAJourProperty;
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<MiseAJour, MiseAJourView, TypeMiseAJour> TypeMiseAJourProperty;
		#endregion static fields

		#region static ctor

		static MiseAJourView()
		{
			MiseAJourViewInstance = new EntityInstanceProperty<MiseAJour, MiseAJourView>();
			IdMiseAJourProperty = new EntityValueProperty<MiseAJour, MiseAJourView, string>("IdMiseAJour");
			NomFichierProperty = new EntityValueProperty<MiseAJour, MiseAJourView, string>("NomFichier");
			DateFichierProperty = new EntityValueProperty<MiseAJour, MiseAJourView, System.Nullable<System.DateTime>>("DateFichier");
			EmplacementFichierProperty = new EntityValueProperty<MiseAJour, MiseAJourView, string>("EmplacementFichier");
			NomPosteOrigineProperty = new EntityValueProperty<MiseAJour, MiseAJourView, string>("NomPosteOrigine");
			CodeDossierProperty = new EntityValueProperty<MiseAJour, MiseAJourView, string>("CodeDossier");
			CodeCollaProperty = new EntityValueProperty<MiseAJour, MiseAJourView, string>("CodeColla");
			CodeSiteProperty = new EntityValueProperty<MiseAJour, MiseAJourView, string>("CodeSite");
			NomServeurDestProperty = new EntityValueProperty<MiseAJour, MiseAJourView, string>("NomServeurDest");
			NomPosteDestProperty = new EntityValueProperty<MiseAJour, MiseAJourView, string>("NomPosteDest");
			RepertoireDestinationProperty = new EntityValueProperty<MiseAJour, MiseAJourView, string>("RepertoireDestination");
			EtatMiseAJourProperty = new EntityValueProperty<MiseAJour, MiseAJourView, EtatMiseAJour>("EtatMiseAJour");
			TypeMiseAJourProperty = new EntityValueProperty<MiseAJour, MiseAJourView, TypeMiseAJour>("TypeMiseAJour");
		}
		#endregion static ctor

		#region properties
		/// <summary>
		/// Accesseur de l'IdMiseAJour
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string IdMiseAJour
		{
			get
			{
				return this.GetValue<string>(IdMiseAJourProperty);
			}
			set
			{
				this.SetValue<string>(IdMiseAJourProperty, value);
			}
		}

		/// <summary>
		/// Accesseur de NomFichier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomFichier
		{
			get
			{
				return this.GetValue<string>(NomFichierProperty);
			}
			set
			{
				this.SetValue<string>(NomFichierProperty, value);
			}
		}

		/// <summary>
		/// Accesseur de DateFichier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFichier
		{
			get
			{
				return this.GetValue<System.Nullable<System.DateTime>>(DateFichierProperty);
			}
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(DateFichierProperty, value);
			}
		}


		/// <summary>
		/// Accesseur de EmplacementFichier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string EmplacementFichier
		{
			get
			{
				return this.GetValue<string>(EmplacementFichierProperty);
			}
			set
			{
				this.SetValue<string>(EmplacementFichierProperty, value);
			}
		}

		/// <summary>
		/// Accesseur de NomPosteOrigine
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomPosteOrigine
		{
			get
			{
				return this.GetValue<string>(NomPosteOrigineProperty);
			}
			set
			{
				this.SetValue<string>(NomPosteOrigineProperty, value);
			}
		}

		/// <summary>
		/// Accesseur de CodeDossier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeDossier
		{
			get
			{
				return this.GetValue<string>(CodeDossierProperty);
			}
			set
			{
				this.SetValue<string>(CodeDossierProperty, value);
			}
		}

		/// <summary>
		/// Accesseur de CodeColla
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeColla
		{
			get
			{
				return this.GetValue<string>(CodeCollaProperty);
			}
			set
			{
				this.SetValue<string>(CodeCollaProperty, value);
			}
		}
		/// <summary>
		/// Accesseur de CodeSite
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeSite
		{
			get
			{
				return this.GetValue<string>(CodeSiteProperty);
			}
			set
			{
				this.SetValue<string>(CodeSiteProperty, value);
			}
		}
		/// <summary>
		/// Accesseur de NomServeurDest
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomServeurDest
		{
			get
			{
				return this.GetValue<string>(NomServeurDestProperty);
			}
			set
			{
				this.SetValue<string>(NomServeurDestProperty, value);
			}
		}

		/// <summary>
		/// Accesseur de NomPosteDest
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomPosteDest
		{
			get
			{
				return this.GetValue<string>(NomPosteDestProperty);
			}
			set
			{
				this.SetValue<string>(NomPosteDestProperty, value);
			}
		}
		/// <summary>
		/// Accesseur de RepertoireDestination
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string RepertoireDestination
		{
			get
			{
				return this.GetValue<string>(RepertoireDestinationProperty);
			}
			set
			{
				this.SetValue<string>(RepertoireDestinationProperty, value);
			}
		}

		/// <summary>
		/// Accesseur de EtatMiseAJour
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatMiseAJour EtatMiseAJour
		{
			get
			{
				return this.GetValue<EtatMiseAJour>(EtatMiseAJourProperty);
			}
			set
			{
				this.SetValue<EtatMiseAJour>(EtatMiseAJourProperty, value);
			}
		}

		/// <summary>
		/// Accesseur de TypeMiseAJour
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeMiseAJour TypeMiseAJour
		{
			get
			{
				return this.GetValue<TypeMiseAJour>(TypeMiseAJourProperty);
			}
			set
			{
				this.SetValue<TypeMiseAJour>(TypeMiseAJourProperty, value);
			}
		}
		#endregion properties

		#region constructors
		public MiseAJourView()
		{
		}
		#endregion constructors
	}
}
