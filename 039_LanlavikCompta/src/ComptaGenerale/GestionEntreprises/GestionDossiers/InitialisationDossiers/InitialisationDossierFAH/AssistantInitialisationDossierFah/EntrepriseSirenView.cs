using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah
{
	public class EntrepriseSirenView : EntityViewBase<EntrepriseSiren>
	{
		public EntrepriseSirenView()
		{
			SirenProperty.MaxLength = 9;
			SirenProperty.FilterChar = InitialisationDossierFahUIRules.Numerique;
		}

		#region Constructeurs / Instance
		/// <summary>
		/// Singleton de l'instance utilisé pour l'unicité des données d'origine (lien avec les noms des propriétés)
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<EntrepriseSiren, EntrepriseSirenView> EntrepriseSirenViewInstance = new EntityInstanceProperty<EntrepriseSiren, EntrepriseSirenView>();
		#endregion
		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Siren
		{
			get { return GetValue<string>(SirenProperty); }
			set { SetValue<string>(SirenProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Nic
		{
			get { return GetValue<string>(NicProperty); }
			set { SetValue<string>(NicProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get { return GetValue<string>(LibelleProperty); }
			set { SetValue<string>(LibelleProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid? Titre
		{
			get { return GetValue<Guid?>(TitreProperty); }
			set { SetValue<Guid?>(TitreProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Nom
		{
			get { return GetValue<string>(NomProperty); }
			set { SetValue<string>(NomProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Prenom
		{
			get { return GetValue<string>(PrenomProperty); }
			set { SetValue<string>(PrenomProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Adresse
		{
			get { return GetValue<string>(AdresseProperty); }
			set { SetValue<string>(AdresseProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ComplementAdresse
		{
			get { return GetValue<string>(ComplementAdresseProperty); }
			set { SetValue<string>(ComplementAdresseProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodePostal
		{
			get { return GetValue<string>(CodePostalProperty); }
			set { SetValue<string>(CodePostalProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Ville
		{
			get { return GetValue<string>(VilleProperty); }
			set { SetValue<string>(VilleProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeInsee
		{
			get { return GetValue<string>(CodeInseeProperty); }
			set { SetValue<string>(CodeInseeProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Activite
		{
			get { return GetValue<string>(ActiviteProperty); }
			set { SetValue<string>(ActiviteProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FormeJuridique
		{
			get { return GetValue<string>(FormeJuridiqueProperty); }
			set { SetValue<string>(FormeJuridiqueProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeAPE2
		{
			get { return GetValue<string>(CodeAPE2Property); }
			set { SetValue<string>(CodeAPE2Property, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NrTva
		{
			get { return GetValue<string>(NrTvaProperty); }
			set { SetValue<string>(NrTvaProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DistributionSpeciale
		{
			get { return GetValue<string>(DistributionSpecialeProperty); }
			set { SetValue<string>(DistributionSpecialeProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Cedex
		{
			get { return GetValue<string>(CedexProperty); }
			set { SetValue<string>(CedexProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string LibelleCedex
		{
			get { return GetValue<string>(LibelleCedexProperty); }
			set { SetValue<string>(LibelleCedexProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DateCreation
		{
			get { return GetValue<string>(DateCreationProperty); }
			set { SetValue<string>(DateCreationProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public bool? EstEntrepreneurIndividuel
		{
			get { return GetValue<bool?>(EstEntrepreneurIndividuelProperty); }
			set { SetValue<bool?>(EstEntrepreneurIndividuelProperty, value); }
		}
		#endregion

		#region Accesseurs
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomComplet
		{
			get { return GetValue<string>(NomCompletProperty); }
			set { SetValue<string>(NomCompletProperty, value); }
		}
		#endregion

		#region Propriétés non persistées
		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> SirenProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("Siren");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> NicProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("Nic");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> LibelleProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("Libelle");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, Guid?> TitreProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, Guid?>("Titre");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> NomProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("Nom");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> PrenomProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("Prenom");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> AdresseProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("Adresse");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> ComplementAdresseProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("ComplementAdresse");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> CodePostalProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("CodePostal");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> VilleProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("Ville");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> CodeInseeProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("CodeInsee");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> ActiviteProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("Activite");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> FormeJuridiqueProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("FormeJuridique");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> CodeAPE2Property = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("CodeAPE2");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> NrTvaProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("NrTva");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> DistributionSpecialeProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("DistributionSpeciale");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> CedexProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("Cedex");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> LibelleCedexProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("LibelleCedex");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> DateCreationProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("DateCreation");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, bool?> EstEntrepreneurIndividuelProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, bool?>("EstEntrepreneurIndividuel");

		/// <summary>
		/// Propriété de l'EntityView
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string> NomCompletProperty = new EntityValueProperty<EntrepriseSiren, EntrepriseSirenView, string>("NomComplet");
		#endregion
	}
}
